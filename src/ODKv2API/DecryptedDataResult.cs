/*
 * Result of a decryption call: JSFunctionBaseResult plus the decrypted text under the JSON key
 * "plaintext".
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;

// ReSharper disable InconsistentNaming
namespace ODKv2API
{
    public class DecryptedDataResult : JSFunctionBaseResult
    {
        [JsonProperty("plaintext")]
        public string Plaintext { get; set; }
    }
}
