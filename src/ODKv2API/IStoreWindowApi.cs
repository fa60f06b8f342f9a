using IxneVia.BL.Interfaces.Enums;

namespace ODKv2API
{
    /// <summary>
    /// The <b>ixnevia.store.window</b> object 
    /// </summary>
    /// See <see cref="IIxneviaODK2"/>
    public interface IStoreWindowApi
    {
        /// <summary>
        /// Minimizes the store window
        /// </summary>
        void minimize();

        /// <summary>
        /// Maximizes the store window
        /// </summary>
        void maximize();

        /// <summary>
        /// Restores the store window to its normal position/size
        /// </summary>
        void restore();

        /// <summary>
        /// Closes the store window
        /// </summary>
        void close();

        /// <summary>
        /// Allows window dragging
        /// </summary>
        void dragMove();

        /// <summary>
        /// Initiates drag-resizing of the window from the specified edge
        /// </summary>
        /// <param name="i_Edge"></param>
        void dragResize(eWindowDragEdge i_Edge);

        /// <summary>
        /// Hides the window without closing it.
        /// Starts a transition that hides the window
        /// </summary>
        void hide();

        /// <summary>
        /// Starts a transition that shows the window in its current window state 
        /// </summary>
        void show();

        /// <summary>
        /// The callback is invoked with an object with a state: restore/maximize/minimize and visible: true/false properties
        /// </summary>
        /// <param name="callback"></param>
        void getWindowRestoreState(JSFunctionDescriptor callback);
        /// <summary>
        /// Reports the store window's DPI.
        /// </summary>
        void getWindowDPI(JSFunctionDescriptor callback);

        /// <summary>
        /// Raised when the store window state changes.
        /// </summary>
        event System.EventHandler onWindowStateChanged;
    }
}
