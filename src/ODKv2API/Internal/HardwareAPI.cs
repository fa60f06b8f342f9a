/*
 * JSON result carrying hardware capability flags under "flags". SetFlag changes a single flag by
 * enum value.
 */
using Newtonsoft.Json;

namespace ODKv2API.Internal
{
    public class HardwareSettingsFlagsResult : JSFunctionBaseResult
    {
        [JsonProperty("flags")]
        public HardwareSettingsFlags Flags { get; set; }
    }

    public class HardwareSettingsFlags
    {
        [JsonProperty("should_display_capture_compatibility")]
        public bool ShouldDisplayCaptureCompatibility { get; set; }   
        
        [JsonProperty("video_encoder_support")]
        public bool VideoEncoderSupport { get; set; }   
        
        /// <summary>
        /// Serialized under the key "video_encoder_support_2", although the property has its own
        /// name.
        /// </summary>
        [JsonProperty("video_encoder_support_2")]
        public bool VideoEncoderSupportOBS { get; set; }   
        
        /// <summary>
        /// Only the two enum values in the switch change a property; any other value leaves the
        /// object unchanged.
        /// </summary>
        public void SetFlag(eHardwareFlags flag, bool value)
        {
            switch (flag)
            {
                case eHardwareFlags.should_display_capture_compatibility:
                    ShouldDisplayCaptureCompatibility = value;
                    break;
                case eHardwareFlags.video_encoder_support:
                    VideoEncoderSupport = value;
                    break;
            }
        }
    }
}
