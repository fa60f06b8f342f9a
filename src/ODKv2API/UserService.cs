/*
 * JSON shapes for user-related results: where an install came from, the current user's profile and
 * an encrypted payload. JsonProperty maps camelCase keys onto PascalCase properties, and the
 * result types extend JSFunctionBaseResult.
 */
namespace ODKv2API
{
    using Newtonsoft.Json;
    using IxneVia.Client.CommonUtils.IxneviaAPI.DTOs;
    using System.Collections.Generic;

    public class InstallOriginData
    {
        [JsonProperty("shelf")]
        public string Shelf { get; set; }

        [JsonProperty("page")]
        public string Page { get; set; }

        [JsonProperty("isOneApp")]
        public bool IsOneApp { get; set; }

        [JsonProperty("fromCarousel")]
        public bool FromCarousel { get; set; }

        [JsonProperty("extension")]
        public string Extension { get; set; }
    }

    public class GetCurrentUserResult : JSFunctionBaseResult
    {
        [JsonProperty("status")]
        public string Status { get; set; }

        /// <summary>
        /// Without a name, the key is "Reason" rather than camelCase. Ignore leaves it out when
        /// writing while it is null, and skips it when reading if it equals the default.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string Reason { get; set; }

        [JsonProperty("username")]
        public string Username { get; set; }

        [JsonProperty("displayName")]
        public string DisplayName { get; set; }

        [JsonProperty("userId")]
        public string UserId { get; set; }

        [JsonProperty("machineId")]
        public string MachineId { get; set; }

        /// <summary>
        /// An int, so a response without partnerId reads as 0 rather than null.
        /// </summary>
        [JsonProperty("partnerId")]
        public int PartnerId { get; set; }

        [JsonProperty("channel")]
        public string Channel { get; set; }

        [JsonProperty("parameters")]
        public Dictionary<string, string> Parameters { get; set; }

        [JsonProperty("installParams")]
        public URLParams InstallParams { get; set; }

        [JsonProperty("avatar")]
        public string Avatar { get; set; }

        [JsonProperty("installerExtension")]
        public string InstallerExtension { get; set; }

        /// <summary>
        /// A dictionary of string pairs; the meaning of its keys is not set by this class.
        /// </summary>
        [JsonProperty("emailHashes")]
        public Dictionary<string, string> EmailHashes { get; set; }

        [JsonProperty("uuid")]
        public string Uuid { get; set; }

        [JsonProperty("machineIdV2")]
        public string MachineIdV2 { get; set; }
    }

    public class EncryptedDataResult : JSFunctionBaseResult
    {
        [JsonProperty("ciphertext")]
        public string Ciphertext { get; set; }
    }
}
