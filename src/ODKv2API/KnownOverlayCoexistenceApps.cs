/*
 * Lists known apps whose overlays coexist with this client. StringEnumConverter makes Newtonsoft
 * write these members by name rather than number.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ODKv2API
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum KnownOverlayCoexistenceApps
    {
        None = 0,
        MSIAfterBurner = 2,
        ObsStudio = 4,
        Nahimic = 8,
        Nahimic2 = 16,
        RazerSynapse = 32,
        PlaysTV = 32,
        Discord = 64,
        Asus = 128,
        WallpaperEngine = 256,
        LivelyWallpapers = 512,
        Blitz = 1024,
    }
}
