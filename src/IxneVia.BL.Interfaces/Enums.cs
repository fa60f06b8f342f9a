/*
 * Declares the enum types of the BL interface namespaces; only CustomFolder lists members, and the
 * rest, ShareState included, declare no values.
 */
namespace IxneVia.BL.Interfaces.Enums
{
    public enum CustomFolder
    {
        Ixnevia,
        IxneviaWithVersion,
        ObsBin
    }

    public enum eIndicationPosition
    {
    }

    public enum eMessegeBoxIcon
    {
    }

    public enum eSocialNetwork
    {
    }

    public enum eWindowDragEdge
    {
    }

    public enum WindowStyle
    {
    }
}

namespace IxneVia.BL.Interfaces.Enums.Social
{
    public enum ShareState
    {
    }
}
