using Ixnevia.ODK.Common.Attributes;
using Ixnevia.ODK.Common.ODKv2API;

namespace ODKv2API
{
    /// <summary>
    /// The <b>ixnevia.windows.win32</b> object 
    /// </summary>
    /// See <see cref="IIxneviaWindows"/>
    public interface IIxneviaWindowsWin32
    {
        /// <summary>
        /// Very similar to the APIs at SWP_ notes » GetWindowPlacement » GetWindowLongA » SetWindowPlacement »
        /// </summary>
        /// <param name="handle"></param>
        /// <param name="handleInsertAfter"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="cx"></param>
        /// <param name="cy"></param>
        /// <param name="flags"></param>
        /// <returns></returns>
        [SyncMethod]
        int setWindowPos(long handle, long handleInsertAfter, int x, int y, int cx, int cy, uint flags);

        /// <summary>
        /// A sync method that resizes the window by handle. It returns an int status.
        /// </summary>
        [SyncMethod]
        int setWindowSize(long handle, int cx, int cy);

        /// <summary>
        /// Determines if the window is currently minimized. (Calls IsIconic)
        /// </summary>
        /// <param name="handle"></param>
        /// <returns></returns>
        [SyncMethod]
        bool isMinimized(long handle);

        /// <summary>
        /// Determines if the window is currently maximized. (Calls IsZoomed) 
        /// </summary>
        /// <param name="handle"></param>
        /// <returns></returns>
        [SyncMethod]
        bool isMaximized(long handle);

        /// <summary>
        /// Sets the window's visibility state. (Calls ShowWindow) 
        /// </summary>
        /// <param name="handle"></param>
        /// <param name="cmd"></param>
        /// <returns></returns>
        [SyncMethod]
        bool showWindow(long handle, int cmd);

        /// <summary>
        /// Sync methods taking a native window handle.
        /// </summary>
        [SyncMethod]
        bool bringToFront(long handle);

        /// <summary>
        /// Closes the window owned by the handle.
        /// </summary>
        [SyncMethod]
        bool closeWindow(long handle);

        /// <summary>
        /// flashBehavior is nullable and defaults to off.
        /// </summary>
        [SyncMethod]
        bool flashWindow(long handle, FlashBehavior? flashBehavior = FlashBehavior.off);
    }
}
