/*
 * Struct pairing a process name and a window title; both default to null.
 */
namespace ODKv2API
{
    public struct RelativeTo
    {
        public string processName;
        public string windowTitle;
    }
}
