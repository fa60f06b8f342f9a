/*
 * Option shapes for starting a WebSocket server: a port, service names and an allowUAC flag, bound
 * to camelCase keys.
 */
namespace ODKv2API
{
    using Newtonsoft.Json;

    public class WebSocketServerOptions
    {
        [JsonProperty("port")]
        public int Port { get; set; }

        [JsonProperty("services")]
        public string[] Services { get; set; }
    }

    public class CreateWebSocketServerOptions
    {
        [JsonProperty("allowUAC")]
        public bool AllowUAC { get; set; }
    }
}
