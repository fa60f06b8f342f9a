/*
 * Supplies the JSON-mapped parameter and result types for v2 API calls, a lenient enum converter,
 * and email hashing helpers. EmailHasher normalizes an address once, hashes that same string with
 * SHA-1, SHA-256 and MD5, and returns lowercase hex digests keyed by algorithm name. It can also
 * repackage hashes the caller already has into the same keys. Result types derive from
 * JSFunctionBaseResult, while parameter types are plain classes whose Newtonsoft attributes set
 * the JSON field names.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using IxneVia.BL.Interfaces.Settings;
using IxneVia.Client.CommonUtils.IxneviaAPI;
using IxneVia.Client.CommonUtils.IxneviaAPI.DTOs;
using ODKv2API;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace Ixnevia.ODK.Common.ODKv2API
{
    public class StreamingPresetEnumConverter : StringEnumConverter
    {
        /// <summary>
        /// Any failure in the base string-to-enum conversion, such as a name the enum lacks, yields
        /// the enum's zero value instead of an exception, so one bad preset doesn't abort reading
        /// the object around it.
        /// </summary>
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            try
            {
                return base.ReadJson(reader, objectType, existingValue, serializer);
            }
            catch
            {
                // Enum.ToObject accepts 0 even when no member is defined as 0, in which case the
                // result is an unnamed value.
                return Enum.ToObject(objectType, 0);
            }
        }
    }

    public class EmailHasher
    {
        /// <summary>
        /// Each hash byte becomes two uppercase hex digits via "X2" and the whole string is then
        /// lowercased, so SHA-1's 20 bytes give 40 lowercase characters. The input must not be
        /// null; GenerateHashedEmails always passes a non-null normalized string.
        /// </summary>
        public static string StringToSHA1(string email)
        {
            using (SHA1 sha1 = SHA1.Create())
            {
                byte[] hashBytes = sha1.ComputeHash(Encoding.UTF8.GetBytes(email));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hashBytes)
                {
                    sb.Append(b.ToString("X2"));
                }
                return sb.ToString().ToLower();
            }
        }

        /// <summary>
        /// Same hex scheme over SHA-256, whose 32 bytes give 64 characters.
        /// </summary>
        public static string StringToSHA256(string email)
        {
            using (SHA256 sha256 = SHA256.Create())
            {
                byte[] hashBytes = sha256.ComputeHash(Encoding.UTF8.GetBytes(email));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hashBytes)
                {
                    sb.Append(b.ToString("X2"));
                }
                return sb.ToString().ToLower();
            }
        }

        /// <summary>
        /// Same hex scheme over MD5, whose 16 bytes give 32 characters.
        /// </summary>
        public static string StringToMD5(string email)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hashBytes = md5.ComputeHash(Encoding.UTF8.GetBytes(email));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hashBytes)
                {
                    sb.Append(b.ToString("X2"));
                }
                return sb.ToString().ToLower();
            }
        }

        /// <summary>
        /// Returns null only for a null email; an empty or whitespace-only address still produces a
        /// dictionary, holding the hashes of the empty string. All three hashes use the same
        /// normalized form, and origin is stored as given.
        /// </summary>
        public static Dictionary<string, string> GenerateHashedEmails(string email, string origin = "Default")
        {
            if (email == null) return null;

            string normalizedEmail = NormalizeEmails(email);

            return new Dictionary<string, string>
            {
                { "sha1", StringToSHA1(normalizedEmail) },
                { "sha256", StringToSHA256(normalizedEmail) },
                { "md5", StringToMD5(normalizedEmail) },
                { "origin", origin }
            };
        }

        public static string NormalizeEmails(string email)
        {
            string curEmail = email?.Trim()?.ToLower() ?? string.Empty;
            // The suffix test runs after lowercasing, so any capitalization of the domain matches.
            if (string.IsNullOrEmpty(curEmail) || !curEmail.EndsWith("@gmail.com")) {
                return curEmail;
            }

            var splitEmail = curEmail.Split('@');

            // An address with more than one '@' splits into more than two parts, so it comes back
            // only trimmed and lowercased.
            if (splitEmail.Length == 2)
            {
                // Dots are removed before the plus split; the result is the same either way,
                // because only the text before the first plus is kept.
                splitEmail[0] = splitEmail[0].Replace(".", "");
                splitEmail[0] = splitEmail[0].Split('+')[0];

                curEmail = splitEmail[0] + "@" + splitEmail[1];
            }

            return curEmail;
        }

        /// <summary>
        /// Returns null when hashParams is null or all three hashes are null or empty. Otherwise it
        /// copies all three, keeping any null or empty one as it is, and adds no "origin" key,
        /// unlike GenerateHashedEmails.
        /// </summary>
        public static Dictionary<string, string> GetHashesObject(HashParams hashParams)
        {
            var sha256 = hashParams?.SHA256;
            var sha1 = hashParams?.SHA1;
            var md5 = hashParams?.MD5;

            if (string.IsNullOrEmpty(sha256) && string.IsNullOrEmpty(sha1) && string.IsNullOrEmpty(md5))
            {
                return null;
            }

            return new Dictionary<string, string>
            {
                { "sha1", hashParams.SHA1 },
                { "sha256", hashParams.SHA256 },
                { "md5", hashParams.MD5 }
            };
        }
    }

    /// <summary>
    /// The two nullable flags can be left unset; note that DisableUpdates travels under the JSON
    /// name "updatesDisabled".
    /// </summary>
    public class CheckForUpdateClientResult : JSFunctionBaseResult
    {
        [JsonProperty("hasUpdate")]
        public bool? hasUpdate { get; set; }

        [JsonProperty("newVersion")]
        public string NewVersion { get; set; }
        [JsonProperty("currentVersion")]
        public string CurrentVersion { get; set; }
        [JsonProperty("channel")]
        public string Channel { get; set; }
        [JsonProperty("updatesDisabled")]
        public bool? DisableUpdates { get; set; }
    }

    public class IdleTimeResult : JSFunctionBaseResult
    {
        [JsonProperty("idleTime")]
        public int IdleTime { get; set; }
    }

    public class QueryDxDiagResult : JSFunctionBaseResult
    {
        [JsonProperty("results")]
        public DxDiagQueryResult[] Results { get; set; }
    }

    public class SetWindowBoundsParams
    {
        [JsonProperty("window_id")]
        public string WindowId;

        [JsonProperty("bounds")]
        public ODKRect2 Bounds;

        [JsonProperty("auto_dpi_resize")]
        public bool AutoDpiResize;
    }

    public class GeneralExtensionSettingsResult : JSFunctionBaseResult
    {
        [JsonProperty("settings")]
        public GeneralExtensionSettings Settings { get; set; }
    }

    public class GeneralExtensionSettings
    {
        /// <summary>
        /// For a bool? the default is null, so only unset flags are left out of the JSON; an
        /// explicit false is still written.
        /// </summary>
        [JsonProperty("auto_launch_with_ixnevia", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool? AutoLaunchWithIxnevia { get; set; }
        [JsonProperty("exit_ixnevia_on_exit", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool? ExitIxneviaOnExit { get; set; }
        /// <summary>
        /// Include together with the empty-string initializer means "channel" is written even when
        /// no channel was assigned.
        /// </summary>
        [JsonProperty("channel", DefaultValueHandling = DefaultValueHandling.Include)]
        public string AppChannel { get; set; } = string.Empty;
    }

    public class GetHotkeysResult : JSFunctionBaseResult
    {
        [JsonProperty("globals")]
        public List<Hotkey> Globals { get; set; }
        /// <summary>
        /// JSON object keys are strings, so Newtonsoft reads and writes these integer game ids as
        /// numeric strings.
        /// </summary>
        [JsonProperty("games")]
        public Dictionary<int, List<Hotkey>> Games { get; set; }
    }

    public class GetAllHotkeysResult : JSFunctionBaseResult
    {
        [JsonProperty("platform")]
        public List<Hotkey> Platform { get; set; }
        /// <summary>
        /// Each string key maps to that app's own global hotkeys and per-game hotkeys.
        /// </summary>
        [JsonProperty("apps")]
        public Dictionary<string, GetHotkeysResult> Apps { get; set; }
    }

    /// <summary>
    /// No JsonProperty attributes here, so the lowercase property names are the wire names; the
    /// assign and update requests add their own fields on top of name and gameId.
    /// </summary>
    public class UnassignHotkeyObject
    {
        public string name { get; set; }
        public int? gameId { get; set; }
    }

    public class AssignHotkeyObject : UnassignHotkeyObject
    {
        public HotkeyModifiers modifiers { get; set; }
        public int virtualKey { get; set; }
    }

    public class UpdateHotkeyObject : UnassignHotkeyObject
    {
        public int? customModifierKeyCode { get; set; }
        public bool? isPassThrough { get; set; }
    }

    public class HotkeyModifiers
    {
        public bool? ctrl { get; set; }
        public bool? shift { get; set; }
        public bool? alt { get; set; }
    }

    public class GetLanguageResult : JSFunctionBaseResult
    {
        [JsonProperty("language")]
        public string Language { get; set; }
    }

    public class ChangeWindowSizeParams
    {
        [JsonProperty("window_id")]
        public string WindowId;
        [JsonProperty("width")]
        public int Width;
        [JsonProperty("height")]
        public int Height;
        [JsonProperty("auto_dpi_resize")]
        public bool AutoDpiResize;
    }
}

namespace Ixnevia.ODK.Common.ODKv2API.Windows
{
    public class CreateWindowResult : JSFunctionBaseResult
    {
        public IODKv2Window window { get; set; }
    }

    public class DPIChangedEventArgs : EventArgs
    {
        [JsonProperty("window")]
        public IODKv2Window Window { get; private set; }
        [JsonProperty("prevDPI")]
        public double PrevDPI { get; private set; }
        [JsonProperty("newDPI")]
        public double NewDPI { get; private set; }
        /// <summary>
        /// Arguments come as the new DPI, then the previous DPI, the reverse of the property order;
        /// swapping them at a call site would invert the reported change.
        /// </summary>
        public DPIChangedEventArgs(IODKv2Window window, double newDPI, double prevDPI)
        {
            Window = window;
            PrevDPI = prevDPI;
            NewDPI = newDPI;
        }
    }
}

namespace Ixnevia.ODK.Common.ODKv2API.Internal
{
    public class BugReportInfo
    {
        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("imagePath")]
        public string ImagePath { get; set; }
    }
}

namespace Ixnevia.ODK.Common.ODKv2API.Streaming
{
    public class StartCaptureResult : JSFunctionBaseResult
    {
        [JsonProperty("errorCode")]
        public CaptureErrorCode ErrorCode { get; set; }

        /// <summary>
        /// Computed from ErrorCode on every read and has no setter, so it is written to JSON and
        /// skipped when reading; an enum's ToString never returns null, so the field is always
        /// written.
        /// </summary>
        [JsonProperty("errorDescription", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string ErrorDescription { get { return ErrorCode.ToString(); } }
    }

    public class AudioCapabilities
    {
        [JsonProperty("devices")]
        public AudioDeviceData[] Devices { get; set; }

        [JsonProperty("audioProcessCaptureSupported")]
        public bool IsCaptureAudioProcessSupported { get; set; }
    }

    public class AudioDeviceData
    {
        public string display_name { get; set; }
        public string device_id { get; set; }
        public bool can_record { get; set; }
        public bool can_playback { get; set; }
        public string device_state { get; set; }
        public string device_setting_id { get; set; }
        public bool is_default_device { get; set; }

        /// <summary>
        /// A device named "Speakers" in state "active" prints as "Speakers (active)".
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} ({1})", display_name, device_state);
        }
    }

    public class EncoderData
    {
        /// <summary>
        /// type and obsOldTyps are JsonIgnore, so they live only in memory and never cross the JSON
        /// boundary.
        /// </summary>
        [JsonIgnore]
        public string type { get; set; }

        [JsonIgnore]
        public HashSet<string> obsOldTyps { get; set; }

        public string name { get; set; }

        public string display_name { get; set; }

        public bool enabled { get; set; }

        public string[] presets { get; set; }

        public string[] rateControls { get; set; }

        /// <summary>
        /// Nullable, so an encoder can carry no error value; when one is set, its member name is
        /// written rather than its number.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public WellKnownEncoderErrors? error_description { get; set; }

        public string vendor_error { get; set; }

        public bool valid { get; set; }
    }

    public class StreamingCapabilities : JSFunctionBaseResult
    {
        [JsonProperty("video")]
        public VideoCapabilities Video { get; set; }

        [JsonProperty("audio")]
        public AudioCapabilities Audio { get; set; }
    }

    public class ActiveRecordingApps : JSFunctionBaseResult
    {
        [JsonProperty("streaming")]
        public IExtensionInfo[] Streaming { get; set; }
    }

    public class VideoCapabilities
    {
        [JsonProperty("encoders")]
        public EncoderData[] Encoders { get; set; }
    }
}
