/*
 * Declares the permission and encoder enums and the attributes that tag API classes, properties,
 * methods, events and enums with a permission, related types or an injected name. Each attribute
 * with data only stores its constructor argument in a property that outside code can read but not
 * set; the two others carry no data and act as markers. Permissions and eStreamEncoder give no
 * explicit numbers, so each member's value is its position, counting from zero.
 */
using System;

namespace IxneVia.BL.Interfaces.ODKv2
{
    /// <summary>
    /// Values run from Peripherals at 0 to CorePermissionsGroup_CaptureVideo at 14; inserting a
    /// member in the middle renumbers every one after it.
    /// </summary>
    public enum Permissions
    {
        Peripherals,
        Streaming,
        GameEvents,
        Media,
        Extensions,
        UserInfo,
        CLIPBOARD,
        ENUM_MONITORS,
        SEND_KEYS_EVENTS,
        OPEN_FILE_PICKER,
        NETWORK_USAGE,
        LISTEN_NETWORK,
        CorePermissionsGroup_TrayMenu,
        CorePermissionsGroup_FileSystem,
        CorePermissionsGroup_CaptureVideo
    }

    /// <summary>
    /// AllowMultiple stays at its default of false, so a target carries at most one permission
    /// through this attribute.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Method | AttributeTargets.Event)]
    public class RequiredPermissionsAttribute : Attribute
    {
        public RequiredPermissionsAttribute(Permissions i_Permissions)
        {
            Permissions = i_Permissions;
        }

        public Permissions Permissions { get; private set; }
    }

    /// <summary>
    /// AllowMultiple lets one member name several related types, each as its own attribute
    /// instance.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Method | AttributeTargets.Event, AllowMultiple = true)]
    public class RelatedTypeAttribute : Attribute
    {
        public RelatedTypeAttribute(Type i_Type)
        {
            Type = i_Type;
        }

        public Type Type { get; private set; }
    }

    /// <summary>
    /// A marker with no data, allowed on enums only, like InjectjsonValuesAttribute below.
    /// </summary>
    [AttributeUsage(AttributeTargets.Enum)]
    public class InjectValuesAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Enum)]
    public class InjectedNameAttribute : Attribute
    {
        public InjectedNameAttribute(string i_Name)
        {
            Name = i_Name;
        }

        public string Name { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Enum)]
    public class InjectjsonValuesAttribute : Attribute
    {
    }

    /// <summary>
    /// Values are the Logitech LED SDK's device type numbers; LedHelper passes the combined mask as
    /// an int.
    /// </summary>
    [Flags]
    public enum LogitechDeviceLightingType
    {
    }

    /// <summary>
    /// Values are the Logitech LED SDK's key numbers; LedHelper marshals the enum as its int.
    /// </summary>
    public enum KeyboardNames
    {
    }

    public enum IndicationPosition
    {
    }

    public enum IndicationType
    {
    }

    public enum eStreamingProvider
    {
    }

    /// <summary>
    /// x264 is 0, the enum's default, which is why ContractTests expect it as the name of settings
    /// deserialized from an empty JSON object.
    /// </summary>
    public enum eStreamEncoder
    {
        x264,
        Intel_QuickSync,
        Intel_QuickSync_520,
        Intel_QuickSync_580,
        NVIDIA_NVENC,
        NVIDIA_NVENC_10,
        NVIDIA_NVENC_900,
        NVIDIA_NVENC_950,
        AMD_AMF,
        AMD_AMF_1,
        AMD_AMF_6900
    }

    public enum eStreamEncoderProfile
    {
    }

    public enum eStreamEncoderPreset_NVIDIA
    {
    }

    public enum eStreamEncoderPreset_Intel
    {
    }

    public enum eStreamEncoderPreset_x264
    {
    }

    public enum eStreamEncoderPreset_AMD_AMF
    {
    }

    public enum eStreamEncoderRateControl_NVIDIA
    {
    }

    public enum eStreamEncoderRateControlIntel
    {
    }

    public enum eStreamEncoderRateControl_x264
    {
    }

    public enum eStreamEncoderRateControl_AMD_AMF
    {
    }

    public enum eVideoColorSpec
    {
    }

    public enum eVideoColorFormat
    {
    }

    public enum eAudioSampleRate
    {
    }

    public enum eAudioTracks
    {
    }

    public enum eAudioDeviceType
    {
        ProcessLoopback
    }

    public enum eAudioDeviceFilterType
    {
    }

    public enum eStreamingMode
    {
    }

    public enum eObsStreamingMode
    {
    }

    /// <summary>
    /// Both callback interfaces declare no members, so any type can implement them.
    /// </summary>
    public interface IShareResultCallback
    {
    }

    public interface IShareProgressCallback
    {
    }
}
