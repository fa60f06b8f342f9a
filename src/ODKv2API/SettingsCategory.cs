/*
 * Settings categories; All is zero and therefore the default value.
 */
namespace ODKv2API
{
    public enum SettingsCategory
    {
        All = 0,
        Capture = 1,
        General = 2,
        Hotkeys = 3,
        Language = 4,
        Sounds = 5,
        GamesOverlay = 6,
        Privacy = 7,
        Dynamic = 8,
    }
}
