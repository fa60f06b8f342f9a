using Ixnevia.ODK.Common;
using Ixnevia.ODK.Common.Attributes;
using Ixnevia.ODK.Common.ODKv2API;
using IxneVia.BL.Interfaces.Enums;

namespace ODKv2API
{
    /// <summary>
    /// The <b>ixnevia.windows</b> object 
    /// </summary>
    /// See <see cref="IIxneviaODK2"/>
    public interface IIxneviaWindows : IApiInstance
    {
        /// <summary>
        /// The <b>ixnevia.windows.utils</b> object 
        /// </summary>
        IIxneviaWindowsUtils utils { get; }
        /// <summary>
        /// The <b>ixnevia.windows.win32</b> object 
        /// </summary>
        IIxneviaWindowsWin32 win32 { get; }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="callback">the callback is invoked with the object itself as the first argument</param>
        void getCurrentWindow(JSFunctionDescriptor<WindowInfoResult> callback);

        /// <summary>
        /// Get ixnevia's window instance
        /// </summary>
        /// <param name="id"></param>
        /// <param name="callback">
        /// The callback is invoked with the Ixnevia window object
        /// </param>
        void getWindow(string id, JSFunctionDescriptor<WindowInfoResult> callback);

        /// <summary>
        /// Opens the specified window, using the clientID and testing bucket of the requesting App for getting the appropriate window definition from the manifest.
        /// </summary>
        /// <param name="windowName"></param>
        /// <param name="callback"></param>
        void obtainDeclaredWindow(string windowName, JSFunctionDescriptor callback);

        /// <summary>
        /// overrideSetting replaces manifest window properties for this open only.
        /// </summary>
        void obtainDeclaredWindow(string windowName, WindowProperties overrideSetting, JSFunctionDescriptor callback);

        /// <summary>
        /// Window manipulation calls, each addressed by window id.
        /// </summary>
        void dragMove(string windowId, JSFunctionDescriptor callback = null);
        /// <summary>
        /// Drag-resize overloads. The rect variants also pass the content or target rectangle.
        /// </summary>
        void dragResize(string windowId, eWindowDragEdge edge);
        void dragResize(string windowId, eWindowDragEdge edge, ODKRect contentRect);
        void dragResize(string windowId, eWindowDragEdge edge, ODKRect rect, JSFunctionDescriptor callback);
        /// <summary>
        /// Ends a drag started by dragMove or dragResize.
        /// </summary>
        void endDrag(string windowId);
        /// <summary>
        /// Superseded by the ChangeWindowSizeParams overload below.
        /// </summary>
        [System.Obsolete]
        void changeSize(string windowId, int width, int height, JSFunctionDescriptor callback = null);
        void changeSize(ChangeWindowSizeParams changeSizeParams, JSFunctionDescriptor callback = null);

        /// <summary>
        /// left and top are absolute coordinates in pixels.
        /// </summary>
        void changePosition(string windowId, int left, int top, JSFunctionDescriptor callback = null);

        /// <summary>
        /// Sets position and size in one call and reports the outcome in a JSFunctionBaseResult.
        /// </summary>
        void setBounds(SetWindowBoundsParams boundsParams, JSFunctionDescriptor<JSFunctionBaseResult> callback = null);

        /// <summary>
        /// Each of these takes an optional callback that defaults to null.
        /// </summary>
        void close(string windowId, JSFunctionDescriptor callback = null);
        void minimize(string windowId, JSFunctionDescriptor callback = null);
        void hide(string windowId, JSFunctionDescriptor callback = null);

        void maximize(string windowId, JSFunctionDescriptor callback = null);
        void restore(string windowId, JSFunctionDescriptor callback = null);



        /// <summary>
        /// Flashes the window given by windowId.
        /// </summary>
        void flash(string windowId, FlashBehavior behavior, JSFunctionDescriptor<JSFunctionBaseResult> callback = null);

        /// <summary>
        /// Overload with no window id; it flashes without naming a window.
        /// </summary>
        void flash(FlashBehavior behavior, JSFunctionDescriptor<JSFunctionBaseResult> callback = null);

        /// <summary>
        /// if no callback specified on success report (not fired for now) onStateChanged
        /// </summary>
        /// <param name="windowId"></param>
        /// <param name="callback">the callback is invoked with an object: <WindowStateInformaton></param>
        void getWindowState(string windowId, JSFunctionDescriptor callback);

        /// <summary>
        /// Reports the states of all windows in a single callback, unlike getWindowState.
        /// </summary>
        void getWindowsStates(JSFunctionDescriptor callback);

        /// <summary>
        /// Delivers messageContent to the target window, which receives it through
        /// onMessageReceived.
        /// </summary>
        void sendMessage(string windowId, string messageId, object messageContent, JSFunctionDescriptor callback);


        /// <summary>
        /// A sync method; the trailing comment says it returns a dictionary of window infos.
        /// </summary>
        [SyncMethod]
        void getOpenWindows(JSFunctionDescriptor callback); //return dictionary <string, WindowInfo>

        /// <summary>
        /// A sync method with no callback.
        /// </summary>
        [SyncMethod]
        void getMainWindow();

        /// <summary>
        /// Opens the predefined options page from the manifest file, using the clientID and testing bucket of the requesting App.
        /// </summary>
        /// <param name="callback"></param>
        void openOptionsPage(JSFunctionDescriptor callback);

        /// <summary>
        /// Adds widget styles to a window. The list takes any number of styles.
        /// </summary>
        void setWidgetStyle(string windowId, Odkv2StringArray styles);
        /// <summary>
        /// Removes styles previously set with setWidgetStyle.
        /// </summary>
        void removeWidgetStyle(string windowId, Odkv2StringArray styles);

        /// <summary>
        /// Adds a WindowStyle and reports the outcome in the callback.
        /// </summary>
        void setWindowStyle(string windowId, WindowStyle style, JSFunctionDescriptor callback);

        /// <summary>
        /// Reverses setWindowStyle.
        /// </summary>
        void removeWindowStyle(string windowId, WindowStyle style, JSFunctionDescriptor callback);

        /// <summary>
        /// Marked obsolete. Kept for compatibility.
        /// </summary>
        [System.Obsolete]
        void setDesktopOnly(string windowId, bool shouldBeDesktopOnly, JSFunctionDescriptor callback);

        /// <summary>
        /// Turns restore animations on or off for a single window.
        /// </summary>
        void setRestoreAnimationsEnabled(string windowId, bool shouldEnableAnimations, JSFunctionDescriptor callback);

        /// <summary>
        /// When shouldBeTopmost is true, the window stays above non-topmost windows.
        /// </summary>
        void setTopmost(string windowId, bool shouldBeTopmost, JSFunctionDescriptor callback);

        /// <summary>
        /// Moves the window behind others.
        /// </summary>
        void sendToBack(string windowId, JSFunctionDescriptor callback);

        /// <summary>
        /// Overloads without windowId act on the calling window. grabFocus also moves input focus.
        /// </summary>
        void bringToFront(string windowId, JSFunctionDescriptor callback);
        void bringToFront(JSFunctionDescriptor callback);
        void bringToFront(bool grabFocus, JSFunctionDescriptor callback);
        void bringToFront(string windowId, bool grabFocus, JSFunctionDescriptor callback);

        /// <summary>
        /// The overload without windowId positions the calling window.
        /// </summary>
        void setPosition(string windowId, SetWindowPositionProperties properties, JSFunctionDescriptor callback);
        void setPosition(SetWindowPositionProperties properties, JSFunctionDescriptor callback);

        /// <summary>
        /// Shows a message box and reports the user's choice in the callback.
        /// </summary>
        void displayMessageBox(MessageBoxParams messageParams, JSFunctionDescriptor callback);

        /// <summary>
        /// set the mute state in all ixnevia windows
        /// </summary>
        /// <param name="mute"></param>
        /// <param name="callback"></param> <!-- see MuteOperationResult -->
        void setMute(bool mute, JSFunctionDescriptor callback);

        /// <summary>
        /// set application mute state to true.
        /// </summary>
        /// <param name="callback"></param> <!-- see MuteOperationResult -->
        void muteAll(JSFunctionDescriptor callback);

        /// <summary>
        /// tells if the ixnevia audio is currently muted
        /// </summary>
        /// <param name="callback"></param><!-- The callback is invoked with boolean value indicating if Ixnevia's sound is muted -->
        void isMuted(JSFunctionDescriptor callback);

        /// <summary>
        /// tells if the visiblity of the window controlled by the caller
        /// </summary>
        /// <param name="callback"></param>
        void isWindowVisibleToUser(JSFunctionDescriptor callback);

        /// <summary>
        /// Reports whether the window uses accelerated off-screen rendering. The name is spelled as
        /// shown.
        /// </summary>
        void isAccelreatedOSR(string windowId, JSFunctionDescriptor callback);

        /// <summary>
        /// Sets the minimum width and height the window can be resized to.
        /// </summary>
        void setMinSize(string windowId, int width, int height, JSFunctionDescriptor callback);

        void isAccelreatedOSR(JSFunctionDescriptor callback);
        /// <summary>
        /// Applies the given window properties to the window.
        /// </summary>
        void updateProperties(WindowProperties prop);
        /// <summary>
        /// windowId defaults to an empty string.
        /// </summary>
        void setZoom(double zoomFactor, string windowId = "");
        /// <summary>
        /// Reports the DPI of the window's display.
        /// </summary>
        void getWindowDPI(JSFunctionDescriptor callback);

        //With Feature test 
        [InjectionByFeature("simulate-crash-api")]
        [SyncMethod]
        void crash();
        /// <summary>
        /// Tracks visibility under the given key. The overload below takes no key.
        /// </summary>
        void trackVisibility(string key);
       
        void trackVisibility();

        /// <summary>
        /// Asks for overlay input focus for the window.
        /// </summary>
        void requestOverlayFocus(string windowId, JSFunctionDescriptor<JSFunctionBaseResult> callback);

        void requestOverlayFocus(JSFunctionDescriptor<JSFunctionBaseResult> callback);

		

		/// <summary>
		/// Window events raised to apps.
		/// </summary>
		event System.EventHandler onMainWindowRestored;
        event System.EventHandler onStateChanged;
        event System.EventHandler onMessageReceived;
        event System.EventHandler onIsolatedIframeProcessCrashed;
        event System.EventHandler onAltF4Blocked;
        event System.EventHandler onScreenPropertyChanged;

    }

}
