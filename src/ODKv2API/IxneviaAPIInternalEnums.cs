/*
 * Declares further enums under ODKv2API and one under ODKv2API.Internal, three of them for video
 * frame size and placement. Most JsonProperty names are camelCase strings that differ from the C#
 * names.
 */
using Newtonsoft.Json;
using Ixnevia.ODK.Common.ODKv2API;
using IxneVia.BL.Interfaces.ODKv2;

namespace ODKv2API
{
	public enum eStorePage
	{
		LoginPage,
		OneAppPage,
		SubscriptionPage,
		ReviewsPage
	}

	/// <summary>
	/// InjectedNameAttribute gives this enum the string "StreamMouseCursor", without the leading
	/// "e".
	/// </summary>
	[InjectedNameAttribute("StreamMouseCursor")]
	public enum eStreamMouseCursor
	{
		both,
		gameOnly,
		desktopOnly,
		none,
	}


	public enum eVideoBaseFrameSizeSource
	{
		[JsonProperty("Setting")]
		Setting,
		[JsonProperty("Auto")]
		Auto
	}

	/// <summary>
	/// The nine dock members list the 3x3 positions row by row, top row first, and Stretch follows
	/// as value 9. DockCenter's JSON name is "center", not "dockCenter".
	/// </summary>
	public enum eVideoSourceTransform
	{
		[JsonProperty("dockTopLeft")]      DockTopLeft,
		[JsonProperty("dockTopMiddle")]    DockTopMiddle,
		[JsonProperty("dockTopRight")]     DockTopRight,
		[JsonProperty("dockMiddleLeft")]   DockMiddleLeft,
		[JsonProperty("center")]           DockCenter,
		[JsonProperty("dockMiddleRight")]  DockMiddleRight,
		[JsonProperty("dockBottomLeft")]   DockBottomLeft,
		[JsonProperty("dockBottomMiddle")] DockBottomMiddle,
		[JsonProperty("dockBottomRight")]  DockBottomRight,
		[JsonProperty("stretch")]          Stretch,
	}

	public enum eVideoFrameSizeCalcMethod
	{
		[JsonProperty("original")]				Original,
		[JsonProperty("exactOrKeepRatio")]		ExactOrKeepRatio,
		[JsonProperty("exactOrClosestResolution")] ExactOrClosestResolution,
	}


	public enum eWakeupType
	{
		filesystem
	}

}

namespace ODKv2API.Internal
{
	/// <summary>
	/// The members have no explicit values, so they number 0 and 1 in declaration order.
	/// </summary>
	public enum eHardwareFlags
	{
		should_display_capture_compatibility,
		video_encoder_support,
	}
}
