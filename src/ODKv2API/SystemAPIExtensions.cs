/*
 * Option objects for opening a URL and for mouse-event subscriptions. Their JSON keys are fixed by
 * the attributes, so renaming a property does not change the wire format.
 */
using Newtonsoft.Json;

namespace ODKv2API
{
    public class OpenUrlOptions
    {
        [JsonProperty("skip_in_game_notification")]
        public bool SkipInGameNotification { get; set; }

        [JsonProperty("maximize")]
        public bool MaximizeBrowser { get; set; }
        
        [JsonProperty("position")]
        public Odkv2Point Position { get; set; }
        
        [JsonProperty("size")]
        public Odkv2Size Size { get; set; }
        
        [JsonProperty("monitor")]
        public string MonitorId { get; set; }
        
        [JsonProperty("new_window")]
        public bool NewWindow { get; set; }
        
        [JsonProperty("open_as_app")]
        public bool OpenAsApp { get; set; }
        
        /// <summary>
        /// Hints given as plain strings.
        /// </summary>
        [JsonProperty("new_window_detection_hints")]
        public string[] DetectionHints { get; set; }
    }

    public class MouseEventsOptions
    {
        [JsonProperty("on")]
        public bool On { get; set; }
        
        [JsonProperty("rect")]
        public ODKRect Rect { get; set; }
        
        [JsonProperty("id")]
        public string ID { get; set; }
        
        /// <summary>
        /// Nullable, so leaving it unset is distinct from any enum value.
        /// </summary>
        [JsonProperty("types")]
        public eMouseEventType? Types { get; set; }
    }
}
