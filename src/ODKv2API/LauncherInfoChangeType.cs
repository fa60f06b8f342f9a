/*
 * Identifies which launcher aspect changed, position or focus.
 */
namespace ODKv2API
{
    public enum LauncherInfoChangeType
    {
        None = 0,
        Position = 1,
        Focus = 2,
    }
}
