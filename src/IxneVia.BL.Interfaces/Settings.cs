/*
 * Declares Hotkey and EmailHashes as empty classes, each in its own settings namespace.
 */
namespace IxneVia.BL.Interfaces.Settings
{
    public class Hotkey
    {
    }
}

namespace IxneVia.BL.Interfaces.Settings.Extensions
{
    public class EmailHashes
    {
    }
}
