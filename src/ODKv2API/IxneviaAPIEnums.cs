/*
 * Collects the enums shared across the API. Many members carry JsonProperty, EnumMember or
 * Description strings alongside their C# names. Only StorageSpace, ToastEventError and
 * ToastEventType use StringEnumConverter, which writes each member as its EnumMember value instead
 * of its number. The other enums carry attributes such as JsonProperty, Description or injection
 * markers, and have no converter of their own.
 */
using System.Xml.Serialization;
using System.ComponentModel;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using Ixnevia.ODK.Common.Attributes;
using IxneVia.BL.Interfaces.ODKv2;

namespace ODKv2API
{
	/// <summary>
	/// UTF8 and Unicode each come as a plain variant and a BOM variant, and ASCII is the fifth
	/// option.
	/// </summary>
	public enum eEncoding
	{
		UTF8, UTF8BOM, Unicode, UnicodeBOM, ASCII
	}

	/// <summary>
	/// CaptureFolderChangedArgs.MediaType uses this enum to tell a video folder from an image
	/// folder.
	/// </summary>
	public enum eMediaType
	{
		Video, Image
	}

	/// <summary>
	/// Each event type occupies its own bit, so types combine with bitwise OR; for example,
	/// MouseDown | MouseUp = 4 | 8 = 12. Unknown is 0, meaning no bits set. All is ~0, which sets
	/// every bit (-1 as an int), so it matches each of the six flags and any other bit too.
	/// </summary>
	[System.Flags]
	public enum eMouseEventType
	{
		///<summary>Unknown type</summary>
		Unknown = 0,		
		///<summary>Mouse Move</summary>
		MouseMove = 1<<0,		
		///<summary>Mouse Wheel</summary>
		MouseWheel = 1<<1,		
		///<summary>Mouse Down</summary>
		MouseDown = 1<<2,		
		///<summary>Mouse Up</summary>
		MouseUp = 1<<3,		
		///<summary>Mouse leave area</summary>
		MouseLeave = 1<<4,		
		///<summary>Mouse enter area</summary>
		MouseEnter = 1<<5,	
		///<summary>All overlay events</summary>
		All = ~0,	
	}

	/// <summary>
	/// Image is named "image_source" in its JsonProperty, while WebCam and Generic keep their C#
	/// names.
	/// </summary>
	[InjectjsonValues]
	public enum eSourceType
	{
		[JsonProperty("WebCam")]
		WebCam,
		[JsonProperty("Generic")]
		Generic,
		[JsonProperty("image_source")]
		Image,
	}

	/// <summary>
	/// The converter writes EnumMember strings, so appData is written as "appData" and not as the
	/// number 2.
	/// </summary>
	[InjectionNamespace("ixnevia.extensions.io")]
	 [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
	public enum StorageSpace
	{
		[EnumMember(Value = "pictures")]
		pictures,
		[EnumMember(Value = "videos")]
		videos ,
		[EnumMember(Value = "appData")]
		appData,
	}

	 /// <summary>
	 /// The JsonProperty names are the lowercase forms of the member names.
	 /// </summary>
	 public enum SubscriptionState
	 {
		 [JsonProperty("active")]
		 active,
		[JsonProperty("cancelled")]
		 cancelled,
		[JsonProperty("revoked")]
		 revoked,
	 }

	 /// <summary>
	 /// 0x803E0111 is above int.MaxValue, so unchecked reinterprets its bits as a negative int.
	 /// Unknown takes the default value 0, and the converter writes these members as "unknown" and
	 /// "notificationsDisabled".
	 /// </summary>
	 [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
	public enum ToastEventError
	{
		[EnumMember(Value = "unknown")] 
		Unknown,
		[EnumMember(Value = "notificationsDisabled")] 
		NotificationsDisabled = unchecked((int)0x803E0111)
	}

	/// <summary>
	/// With StringEnumConverter these members are written as "dismiss", "buttonClick" and "error",
	/// not as the numbers 0 to 2.
	/// </summary>
	[JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
	public enum ToastEventType
	{
		[EnumMember(Value = "dismiss")] 
		Dismiss,
		[EnumMember(Value = "buttonClick")] 
		ButtonClick,
		[EnumMember(Value = "error")] 
		Error,
	}


	/// <summary>
	/// Each JsonProperty name repeats its member name exactly, capitalisation included.
	/// </summary>
	public enum WatchEventType
	{
		[JsonProperty("Registered")]
		Registered,
		[JsonProperty("Changed")]
		Changed,      
		[JsonProperty("Renamed")]     
		Renamed,   
		[JsonProperty("Deleted")]      
		Deleted
	}

	/// <summary>
	/// Each Description holds a position expression built from W, w, H and h with a constant 5.
	/// TopRight, for example, gives x = W-w-5 and y = 5, so W = 1920 and w = 100 gives x = 1815.
	/// The centered entries use (W-w)/2 and (H-h)/2 instead.
	/// </summary>
	public enum WatermarkLocation
	{
		[JsonProperty("topLeft")] [Description("overlay=5:5")] TopLeft,
		[JsonProperty("topCenter")]	[Description("overlay=(W-w)/2:5")] TopCenter,
		[JsonProperty("topRight")] [Description("overlay=W-w-5:5")] TopRight,
		/// <summary>
		/// The mid and center rows write an explicit "y=" prefix, and Center also writes "x=". The
		/// corner and edge rows give bare positional values.
		/// </summary>
		[JsonProperty("midLeft")] [Description("overlay=5:y=(H-h)/2")] MidLeft,
		[JsonProperty("center")] [Description("overlay=x=(W-w)/2:y=(H-h)/2")] Center,
		[JsonProperty("midRight")] [Description("overlay=W-w-5:y=(H-h)/2")] MidRight,
		[JsonProperty("bottomLeft")] [Description("overlay=5:H-h-5")] BottomLeft,
		[JsonProperty("bottomCenter")] [Description("overlay=(W-w)/2:H-h-5")] BottomCenter,
		[JsonProperty("bottomRight")] [Description("overlay=W-w-5:H-h-5")] BottomRight
	}


	/// <summary>
	/// Values run from 0x00 to 0x1B, and most members carry an EnumMember string with a readable
	/// message. The NV_ENC names sit between Success/Unknown at the start and NotSupported at the
	/// end.
	/// </summary>
	public enum WellKnownEncoderErrors
	{
		[EnumMember(Value = "")] Success = 0x00,
		[EnumMember(Value = "Unknown")] Unknown = 0x01,
		[EnumMember(Value = "success")] NV_ENC_SUCCESS = 0x02,
		[EnumMember(Value = "Please ensure NV driver is installed")] NV_ENC_ERR_NO_ENCODE_DEVICE = 0x03,
		[EnumMember(Value = "Unsupported Device")] NV_ENC_ERR_UNSUPPORTED_DEVICE = 0x04,
		[EnumMember(Value = "Invalid Encoder Device")] NV_ENC_ERR_INVALID_ENCODERDEVICE = 0x05,
		[EnumMember(Value = "Invalid Device")] NV_ENC_ERR_INVALID_DEVICE = 0x06,
		[EnumMember(Value = "Device Not Exist")] NV_ENC_ERR_DEVICE_NOT_EXIST = 0x07,
		[EnumMember(Value = "Driver Outdated")] NV_ENC_ERR_INVALID_PTR = 0x08,
		NV_ENC_ERR_INVALID_VERSION = 0x08,
		[EnumMember(Value = "Invalid Event")] NV_ENC_ERR_INVALID_EVENT = 0x09,
		[EnumMember(Value = "Invalid Param")] NV_ENC_ERR_INVALID_PARAM = 0x0A,
		[EnumMember(Value = "Invalid Call")] NV_ENC_ERR_INVALID_CALL = 0x0B,
		[EnumMember(Value = "Out Of Memory")] NV_ENC_ERR_OUT_OF_MEMORY = 0x0C,
		[EnumMember(Value = "Encoder Not Initialized")] NV_ENC_ERR_ENCODER_NOT_INITIALIZED = 0x0D,
		[EnumMember(Value = "Unsupported Param")] NV_ENC_ERR_UNSUPPORTED_PARAM = 0x0E,
		[EnumMember(Value = "Lock Busy")] NV_ENC_ERR_LOCK_BUSY = 0x0F,
		[EnumMember(Value = "Not Enough Buffer")] NV_ENC_ERR_NOT_ENOUGH_BUFFER = 0x10,
		[EnumMember(Value = "Map Failed")] NV_ENC_ERR_MAP_FAILED = 0x11,
		[EnumMember(Value = "Need More Input")] NV_ENC_ERR_NEED_MORE_INPUT = 0x12,
		[EnumMember(Value = "Encoder Busy")] NV_ENC_ERR_ENCODER_BUSY = 0x13,
		[EnumMember(Value = "Event Not Registered")] NV_ENC_ERR_EVENT_NOT_REGISTERD = 0x14,
		[EnumMember(Value = "Generic Error")] NV_ENC_ERR_GENERIC = 0x15,
		[EnumMember(Value = "Incompatible Client Key")] NV_ENC_ERR_INCOMPATIBLE_CLIENT_KEY = 0x16,
		[EnumMember(Value = "Unimplemented")] NV_ENC_ERR_UNIMPLEMENTED = 0x17,
		[EnumMember(Value = "Resource Register Failed")] NV_ENC_ERR_RESOURCE_REGISTER_FAILED = 0x18,
		[EnumMember(Value = "Resource Not Registered")] NV_ENC_ERR_RESOURCE_NOT_REGISTERED = 0x19,
		[EnumMember(Value = "Resource Not Mapped")] NV_ENC_ERR_RESOURCE_NOT_MAPPED = 0x1A,
		[EnumMember(Value = "Not Supported")]NotSupported = 0x1B,
	}

	/// <summary>
	/// JsonProperty gives all five window states lowercase names that match the member names.
	/// </summary>
	public enum WindowStateEx
	{
		[JsonProperty("closed")]
		closed,
		[JsonProperty("minimized")]
		minimized,
		[JsonProperty("hidden")]
		hidden,
		[JsonProperty("normal")]
		normal,
		[JsonProperty("maximized")]
		maximized
	}
	/// <summary>
	/// These members have no attributes, so they take the ordinal values 0, 1 and 2.
	/// </summary>
	public enum YouTubePrivacy
	{
		Public, Unlisted, Private
	}
}
