/*
 * JSON shapes for internal system calls: delete arguments, extension settings, and privacy consent
 * flags. The result types add their payload to JSFunctionBaseResult.
 */
using Newtonsoft.Json;

namespace ODKv2API.Internal
{
    public class DeleteParameters
    {
        [JsonProperty("path")]
        public string Path { get; set; }
        
        /// <summary>
        /// Nullable, so an absent "recursive" value can be told apart from an explicit false.
        /// </summary>
        [JsonProperty("recursive")]
        public bool? Recursive { get; set; }
    }

    public class GetExtensionSettingsResult : JSFunctionBaseResult
    {
        /// <summary>
        /// With DefaultValueHandling.Ignore, the "settings" key is left out on serialization while
        /// Settings is null.
        /// </summary>
        [JsonProperty("settings", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public Ixnevia.ODK.Common.ODKv2API.GeneralExtensionSettings Settings { get; set; }
    }

    /// <summary>
    /// One boolean per consent category, each mapped to its JSON key.
    /// </summary>
    public class PrivacyFlags
    {
        [JsonProperty("essential")]
        public bool Essential { get; set; }
        
        [JsonProperty("usage")]
        public bool Usage { get; set; }
        
        [JsonProperty("performance")]
        public bool Performance { get; set; }
        
        [JsonProperty("uspv1")]
        public bool USPV1 { get; set; }
        
        [JsonProperty("amazonPublisher")]
        public bool AmazonPublisher { get; set; }
    }

    public class GetPrivacyResult : JSFunctionBaseResult
    {
        [JsonProperty("flags")]
        public PrivacyFlags Flags { get; set; }
    }

}
