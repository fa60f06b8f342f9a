/*
 * Replay output kind; each member carries a lowercase JsonProperty name.
 */
using Newtonsoft.Json;

namespace ODKv2API
{
    public enum ReplayType
    {
        [JsonProperty("video")]
        Video = 0,
        [JsonProperty("gif")]
        Gif = 1,
    }
}
