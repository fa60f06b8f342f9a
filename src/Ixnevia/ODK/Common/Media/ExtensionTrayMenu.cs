/*
 * Declares ExtensionTrayMenu as an empty class in the media namespace.
 */
namespace Ixnevia.ODK.Common.Media
{
    public class ExtensionTrayMenu
    {
    }
}
