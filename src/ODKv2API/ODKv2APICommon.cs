/*
 * Request and result shapes for ODKv2 calls: games, game events, streaming, replays, capture,
 * audio devices and video encoders. Most types are plain property bags bound by Newtonsoft.Json.
 * The behaviour sits in a few places. StreamingVideoEncoderSettings.ParseConfig turns the loosely
 * typed config, which arrives as a JObject, into the encoder-specific settings class picked by
 * name. Those settings classes report preset and rate control as strings through their shared
 * base. BaseStreamParams.GetVideoOption gives callers the video options without knowing whether
 * the params are for a replay or a stream.
 */
namespace ODKv2API
{
    using System;
    using System.Collections.Generic;
    using IxneVia.BL.Interfaces.ODKv2;
    using System.ComponentModel;
    using Newtonsoft.Json;
    using System.Linq;
    using Ixnevia.ODK.Common.ODKv2API;

    public class ODKRect
    {
        public int top { get; set; }

        public int left { get; set; }

        public int width { get; set; }

        public int height { get; set; }
    }

    /// <summary>
    /// Every member is nullable, so a key missing from JSON stays null instead of becoming 0, and
    /// consumers can tell "not given" from a zero coordinate or size.
    /// </summary>
    public class ODKRect2
    {
        [JsonProperty("x")]
        public int? X { get; set; }

        [JsonProperty("y")]
        public int? Y { get; set; }

        [JsonProperty("width")]
        public int? Width { get; set; }

        [JsonProperty("height")]
        public int? Height { get; set; }
    }

    public class VideoCompositionSegmentArray
    {
        public VideoCompositionSegment[] segments { get; set; }
    }

    public class VideoCompositionSegment
    {
        public int startTime { get; set; }

        public int endTime { get; set; }
    }

    public class WatermarkParams
    {
        public int startTime { get; set; }

        public int endTime { get; set; }

        public WatermarkLocation location { get; set; }

        public int scaleHeight { get; set; }
    }

    public class GameInfoResult : JSFunctionBaseResult
    {
        public IGameInfo gameInfo { get; set; }
    }

    public class AllGameInfosResult : JSFunctionBaseResult
    {
        public IGameInfo[] gameInfos { get; set; }
    }

    public class OdkV2GameEventsInfoArray
    {
        public OdkV2GameEventsInfo info { get; set; }
    }

    public class OdkV2GameEventsInfo
    {
        public string category { get; set; }
        public string key { get; set; }
        public string value { get; set; }
        public string feature { get; set; }

        /// <summary>
        /// Each part is interpolated as is, and null parts print as empty text; feature "kills",
        /// category "match", key "k" and value "3" give 'kills' match.k.3.
        /// </summary>
        public override string ToString()
        {
            return $"'{this.feature}' {this.category}.{this.key}.{this.value}";
        }
    }

    public class ArxEventData
    {
        [JsonProperty("eventType")]
        public int EventType { get; set; }

        [JsonProperty("eventTypeString")]
        public string EventTypeString { get; set; }

        [JsonProperty("eventValue")]
        public int EventValue { get; set; }

        [JsonProperty("eventValueString")]
        public string EventValueString { get; set; }

        [JsonProperty("eventArg")]
        public string EventArg { get; set; }

        [JsonProperty("context")]
        public IntPtr Context { get; set; }
    }

    public class RequestedGameEventOptions
    {
        /// <summary>
        /// Nullable, so a request without a gameId leaves null rather than 0.
        /// </summary>
        public int? gameId { get; set; }
    }

    public class HasRequestedGameEventsResult : JSFunctionBaseResult
    {
        [JsonProperty("hasConsumers")]
        public bool HasConsumers { get; set; }

        [JsonProperty("consumers")]
        public IDictionary<string, string> Consumers { get; set; }
    }

    public class WatermarkSettings
    {
        public bool showWatermark { get; set; }
    }

    public class StreamSettings
    {
        public eStreamingProvider provider { get; set; }

        public StreamParams settings { get; set; }
    }

    public class ReplaysSettings
    {
        public ReplayHighlightsSetting highlights { get; set; }

        public ReplayStreamParams settings { get; set; }
    }

    public class ReplayHighlightsSetting
    {
        public bool enable { get; set; }

        public string[] requiredHighlights { get; set; }
    }

    public class MemoryScreenshotParams
    {
        public bool roundAwayFromZero { get; set; }

        public RescaleParams rescale { get; set; }

        public CropParams crop { get; set; }
    }

    public class CropParams
    {
        public double x { get; set; }
        public double y { get; set; }
        public double width { get; set; }
        public double height { get; set; }
    }

    public class RescaleParams
    {
        public double width { get; set; }
        public double height { get; set; }
    }

    public class StreamInfo
    {
        public Uri url { get; set; }

        public string title { get; set; }
    }

    public class StreamAuthParams
    {
        public string client_id { get; set; }

        public string token { get; set; }
    }

    public class StreamDesktopCaptureOptions
    {
        public bool enable { get; set; }

        public uint? monitor_id { get; set; }

        public bool force_capture { get; set; }
    }


    [RequiredPermissions(Permissions.Peripherals)]
    public class StreamPeripheralsCaptureOptions
    {
        public eStreamMouseCursor capture_mouse_cursor { get; set; }
    }

    public class WebCamParam
    {
        public string device_id { get; set; }
    }

    public class VideoSource
    {
        /// <summary>
        /// Kept as a string rather than the enum, so deserialization accepts any text here and does
        /// not check it against the enum's members.
        /// </summary>
        [RelatedType(typeof(eSourceType))]
        public string source_type { get; set; }

        public string id { get; set; }

        public string name { get; set; }

        public bool secondary_file { get; set; }

        /// <summary>
        /// StringEnumConverter writes transform as its member name and also accepts names when
        /// reading, rather than only the underlying number.
        /// </summary>
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public eVideoSourceTransform transform { get; set; }

        public Odkv2Point position { get; set; }

        public Odkv2PointF size_scale { get; set; }

        /// <summary>
        /// Declared as object, so Newtonsoft leaves a JSON object here as a JObject; nothing in
        /// this class converts it to a typed parameter class the way ParseConfig does for encoder
        /// config.
        /// </summary>
        [RelatedType(typeof(WebCamParam))]
        public object parameters { get; set; }
    }

    public class OOPOWindowVideoOptions
    {
        /// <summary>
        /// Both flags are nullable so that "not set" stays apart from an explicit false.
        /// </summary>
        public bool? enable_when_available { get; set; }

        public bool? capture_ixnevia_windows { get; set; }
    }

    public class BaseVideoOptions
    {
        /// <summary>
        /// Obsolete only produces compiler warnings for code that uses the property; JSON still
        /// reads and writes it.
        /// </summary>
        [Obsolete]
        public bool auto_detect { get; set; }

        public bool auto_calc_kbps { get; set; }

        public int fps { get; set; }

        public int width { get; set; }

        public int height { get; set; }

        public int max_kbps { get; set; }

        public uint test_drop_frames_interval { get; set; }

        public double notify_dropped_frames_ratio { get; set; }

        public StreamingVideoEncoderSettings encoder { get; set; }

        public bool override_ixnevia_setting { get; set; }

        [RequiredPermissions(Permissions.Peripherals)]
        public StreamDesktopCaptureOptions capture_desktop { get; set; }

        public bool use_app_display_name { get; set; }

        public VideoSource[] sources { get; set; }

        /// <summary>
        /// A null sources array gives false through ?. together with == true; otherwise the result
        /// is true as soon as one source has secondary_file set.
        /// </summary>
        public bool HasSecondaryVideoFile()
        {
            return this.sources?.Any(x => x.secondary_file) == true;
        }

        public object custom_parameters { get; set; }

        public eVideoBaseFrameSizeSource? base_frame_size_source { get; set; }

        public eVideoFrameSizeCalcMethod? frame_size_method { get; set; }

        public OOPOWindowVideoOptions game_window_capture { get; set; }

        public bool keep_game_capture_on_lost_focus { get; set; }

        public eVideoColorSpec? color_space { get; set; }

        public eVideoColorFormat? color_format { get; set; }

        public bool? fragmented_video_file { get; set; }

        public bool disable_auto_shutdown_on_game_exit { get; set; }
    }

    public class ReplayVideoOptions : BaseVideoOptions
    {
        public bool disable_when_sht_not_supported { get; set; }
        public int buffer_length { get; set; }
    }

    public class StreamVideoOptions : BaseVideoOptions
    {
        public uint max_file_size_bytes { get; set; }

        public uint max_time_sec { get; set; } = 0;

        public bool enable_on_demand_split { get; set; }

        public bool include_full_size_video { get; set; }

        public string sub_folder_name { get; set; }

        public IndicationPosition? indication_position { get; set; }

        public IndicationType? indication_type { get; set; }
    }

    public class StreamingVideoEncoderSettings
    {
        /// <summary>
        /// Populate assigns x264 only when the JSON lacks a name key. An instance made with new
        /// holds the enum's default value instead, because the attribute alone sets nothing.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        [System.ComponentModel.DefaultValue(eStreamEncoder.x264)]
        public eStreamEncoder name { get; set; }

        [RelatedType(typeof(StreamingVideoEncoderIntelSettings))]
        [RelatedType(typeof(StreamingVideoEncoderNVIDIA_NVENCSettings))]
        [RelatedType(typeof(StreamingVideoEncoderx264Settings))]
        [RelatedType(typeof(StreamingVideoEncoderAMD_AMFSettings))]
        public object config { get; set; }

        public object custom_paramters { get; set; }

        /// <summary>
        /// Must run after name is set, because the target class is chosen from name. A config that
        /// is already one of the four typed classes returns at once, so repeated calls change
        /// nothing. Example: name NVIDIA_NVENC_900 with a JObject config ends with config holding a
        /// StreamingVideoEncoderNVIDIA_NVENCSettings.
        /// </summary>
        public void ParseConfig()
        {
            if (config is StreamingVideoEncoderIntelSettings
                || config is StreamingVideoEncoderNVIDIA_NVENCSettings
                || config is StreamingVideoEncoderx264Settings
                || config is StreamingVideoEncoderAMD_AMFSettings)
            {
                return;
            }
            // A config that is neither a typed settings object nor a JObject, null among them, and
            // encoder names not listed below leave config unchanged.
            if (!(config is Newtonsoft.Json.Linq.JObject jsonConfig))
            {
                return;
            }
            // JTokenReader reads straight from the in-memory JObject, so the config is not written
            // back to text before it is converted.
            var parser = new Newtonsoft.Json.Linq.JTokenReader(jsonConfig);
            // A new serializer with default settings, not the settings that read the outer object.
            // Attributes on the target classes still apply, such as the preset converters and
            // keyframe_interval's Populate default.
            var serializer = new JsonSerializer();

            switch (name)
            {
                case eStreamEncoder.Intel_QuickSync:
                case eStreamEncoder.Intel_QuickSync_520:
                case eStreamEncoder.Intel_QuickSync_580:
                    this.config = serializer.Deserialize<StreamingVideoEncoderIntelSettings>(parser);
                    break;
                case eStreamEncoder.x264:
                    this.config = serializer.Deserialize<StreamingVideoEncoderx264Settings>(parser);
                    break;
                case eStreamEncoder.NVIDIA_NVENC:
                case eStreamEncoder.NVIDIA_NVENC_10:
                case eStreamEncoder.NVIDIA_NVENC_900:
                case eStreamEncoder.NVIDIA_NVENC_950:
                    this.config = serializer.Deserialize<StreamingVideoEncoderNVIDIA_NVENCSettings>(parser);
                    break;
                case eStreamEncoder.AMD_AMF:
                case eStreamEncoder.AMD_AMF_1:
                case eStreamEncoder.AMD_AMF_6900:
                    this.config = serializer.Deserialize<StreamingVideoEncoderAMD_AMFSettings>(parser);
                    break;
            }
        }
    }

    public abstract class StreamingVideoEncoderSettingsBase
    {
        public abstract string GetRateControl();

        public object custom_parameters { get; set; }

        public int max_bframe { get; set; }

        /// <summary>
        /// With Populate, a config without keyframe_interval gets 1 when deserialized; an instance
        /// made with new starts at 0.
        /// </summary>
        [System.ComponentModel.DefaultValue(1)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public int keyframe_interval { get; set; }

        public eStreamEncoderProfile profile { get; set; }

        /// <summary>
        /// The base returns null, and each of the four subclasses here overrides this to return its
        /// preset enum's name.
        /// </summary>
        public virtual string GetPreset()
        {
            return null;
        }
    }


    public class StreamingVideoEncoderNVIDIA_NVENCSettings : StreamingVideoEncoderSettingsBase
    {
        [JsonConverter(typeof(StreamingPresetEnumConverter))]
        public eStreamEncoderPreset_NVIDIA preset { get; set; }

        public eStreamEncoderRateControl_NVIDIA rate_control { get; set; }

        public override string GetRateControl()
        {
            // Enum ToString gives the member name, or the plain number for a value with no defined
            // member (99 gives "99"), and not the form the JSON converter writes.
            return this.rate_control.ToString();
        }

        public override string GetPreset()
        {
            return this.preset.ToString();
        }
    }

    public class StreamingVideoEncoderIntelSettings : StreamingVideoEncoderSettingsBase
    {
        public eStreamEncoderRateControlIntel rate_control { get; set; }

        [JsonConverter(typeof(StreamingPresetEnumConverter))]
        public eStreamEncoderPreset_Intel preset { get; set; }

        public override string GetRateControl()
        {
            return this.rate_control.ToString();
        }

        public override string GetPreset()
        {
            return this.preset.ToString();
        }
    }

    public class StreamingVideoEncoderx264Settings : StreamingVideoEncoderSettingsBase
    {
        public eStreamEncoderRateControl_x264 rate_control { get; set; }

        [JsonConverter(typeof(StreamingPresetEnumConverter))]
        public eStreamEncoderPreset_x264 preset { get; set; }

        public override string GetRateControl()
        {
            return rate_control.ToString();
        }

        public override string GetPreset()
        {
            return this.preset.ToString();
        }
    }

    public class StreamingVideoEncoderAMD_AMFSettings : StreamingVideoEncoderSettingsBase
    {
        [JsonConverter(typeof(StreamingPresetEnumConverter))]
        public eStreamEncoderPreset_AMD_AMF preset { get; set; }

        public eStreamEncoderRateControl_AMD_AMF rate_control { get; set; }

        public override string GetRateControl()
        {
            return rate_control.ToString();
        }

        public override string GetPreset()
        {
            return this.preset.ToString();
        }
    }

    public class GameAudioDevice : CaptureDeviceOptions
    {
        /// <summary>
        /// A public field rather than a property; Newtonsoft still reads and writes it under the
        /// name filtered_capture.
        /// </summary>
        public GameCaptureOptions filtered_capture;
    }

    public class StreamAudioOptions
    {
        /// <summary>
        /// Both deprecated volumes are still bound from JSON; the attribute only warns code that
        /// touches them.
        /// </summary>
        [Obsolete("Deprecated in 0.83. Use 'mic' structure instead.")]
        public int? mic_volume { get; set; }

        [Obsolete("Deprecated in 0.83. Use 'game' structure instead.")]
        public int? game_volume { get; set; }

        public CaptureDeviceOptions mic { get; set; }

        public GameAudioDevice game { get; set; }

        public ProcessAudioCapture[] process_audio_capture { get; set; }

        public bool? separate_tracks { get; set; }

        public eAudioSampleRate? sample_rate { get; set; }

        public eAudioTracks? tracks { get; set; }

        public CaptureDeviceOptions[] devices { get; set; }
    }

    public class AudioDeviceFilter
    {
        [RelatedType(typeof(eAudioDeviceFilterType))]
        [JsonProperty("filter_id")]
        public string filterId { get; set; }

        [JsonProperty("parameters")]
        public object parameters { get; set; }
    }

    public class AudioDeviceOptions
    {
        /// <summary>
        /// A missing enable key becomes true only through deserialization. An instance made with
        /// new starts false, unlike volume and balance, whose initializers give 100 and 0.5 either
        /// way.
        /// </summary>
        [System.ComponentModel.DefaultValue(true)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public bool enable { get; set; }

        public bool mono { get; set; }

        /// <summary>
        /// The initializer keeps 100 when JSON has no volume key; the DefaultValue attribute by
        /// itself does not fill it in, because there is no Populate here.
        /// </summary>
        [System.ComponentModel.DefaultValue(100)]
        public int volume { get; set; } = 100;

        [System.ComponentModel.DefaultValue(0.5)]
        public double balance { get; set; } = 0.5;

        public eAudioTracks? tracks { get; set; }

        public string name { get; set; }

        public virtual eAudioDeviceType type { get; set; }

        public AudioDeviceFilter[] filters { get; set; }
    }

    public class CaptureDeviceOptions : AudioDeviceOptions
    {
        public string device_id { get; set; }

        public bool? use_device_timing { get; set; }
    }

    public class ProcessAudioCapture : AudioDeviceOptions
    {
        public string process_name { get; set; }

        /// <summary>
        /// Only the getter is overridden, so reading type always returns ProcessLoopback, whatever
        /// is assigned through the inherited setter or from JSON.
        /// </summary>
        public override eAudioDeviceType type => eAudioDeviceType.ProcessLoopback;
    }

    public class StreamIngestServer
    {
        public string name { get; set; }

        public string template_url { get; set; }
    }

    public class StreamQuotaParams
    {
        public double max_quota_gb { get; set; }

        public string[] excluded_directories { get; set; }
    }

    public class GameCaptureOptions
    {
        public bool enable { get; set; }

        public string[] additional_process_names { get; set; }
    }

    public abstract class BaseStreamParams
    {
        /// <summary>
        /// Each subclass returns its own video member typed as the shared base, so common video
        /// settings can be read without knowing the params type.
        /// </summary>
        public abstract BaseVideoOptions GetVideoOption();

        public StreamAudioOptions audio { get; set; }

        [RequiredPermissions(Permissions.Peripherals)]
        public StreamPeripheralsCaptureOptions peripherals { get; set; }

        public StreamQuotaParams quota { get; set; }

        /// <summary>
        /// Stored separately from quota.max_quota_gb; neither value is copied into the other here.
        /// </summary>
        public double max_quota_gb { get; set; }
    }

    public class ReplayStreamParams : BaseStreamParams
    {
        public ReplayVideoOptions video { get; set; }

        public override BaseVideoOptions GetVideoOption()
        {
            // Creates and stores empty options when none were given, so the result is never null,
            // and later calls and caller edits use the same instance.
            this.video = this.video ?? new ReplayVideoOptions();
            return video;
        }

        public bool ignore_session_folder { get; set; }

        public bool fail_if_running { get; set; }
    }

    public class StreamParams : BaseStreamParams
    {
        public StreamVideoOptions video { get; set; }

        public eStreamingProvider provider { get; set; }

        public StreamInfo stream_info { get; set; }

        public StreamAuthParams auth { get; set; }

        public StreamIngestServer ingest_server { get; set; }

        public override BaseVideoOptions GetVideoOption()
        {
            // Unlike the replay version this creates nothing, so it returns null when no video
            // options were supplied.
            return this.video;
        }
    }

    public class ServiceProvidersDataResult : JSFunctionBaseResult
    {
        public Dictionary<string, string> data { get; set; }
    }

    public class OpenStoreParams
    {
        public string uid { get; set; }

        public eStorePage page { get; set; }
    }

    public class Odkv2Point
    {
        public int x { get; set; }
        public int y { get; set; }
    }

    public class Odkv2PointF
    {
        public double x { get; set; }
        public double y { get; set; }
    }

    public class Odkv2Size
    {
        public int width { get; set; }
        public int height { get; set; }
    }

    public class FpsSettings
    {
        public Odkv2Point offset { get; set; }

        public double? scale { get; set; }

        public bool? enabled { get; set; }

        /// <summary>
        /// Nullable, so an absent position stays apart from the enum's first member.
        /// </summary>
        public IxneVia.BL.Interfaces.Enums.eIndicationPosition? position { get; set; }
    }


    public class Odkv2StringArray
    {
        /// <summary>
        /// A public field, which Newtonsoft serializes like a property under the name values.
        /// </summary>
        public string[] values;
    }
}
