/*
 * Resolution choices; zero, the enum default, is Original.
 */
namespace ODKv2API
{
    public enum ResolutionSettings
    {
        Original = 0,
        R1080p = 1,
        R720p = 2,
        R480p = 3,
    }
}
