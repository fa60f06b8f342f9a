namespace ODKv2API
{
    /// <summary>
    /// The <b>ixnevia.store.apps</b> object 
    /// </summary>
    /// See <see cref="IIxneviaODK2"/>
    public interface IStoreAppsApi
    {
        /// <summary>
        /// App lifecycle, dock and shortcut events.
        /// </summary>
        event System.EventHandler onAppInstalled;
        event System.EventHandler onAppUninstalled;
        event System.EventHandler onAppInstallationProgressChanged;
        event System.EventHandler onAppLaunched;
        event System.EventHandler onAppClosed;
        event System.EventHandler onAppRemovedFromDock;
        event System.EventHandler onAppAddedToDock;
        event System.EventHandler onAppDesktopShortcutAdded;
        event System.EventHandler onAppDesktopShortcutRemoved;
        /// <summary>
        /// Raised when an app is temporarily allowed. See getTemporarilyAllowedApps.
        /// </summary>
        event System.EventHandler onAppTemporarilyAllowed;


		/// <summary>
        /// Returns information about the installation status of the app with the specified UID. In addition to standard return codes (such as "busy"), the method may also return the following status codes: downloading,installing,installed,uninstalling,uninstalled,serverError,gameNotCompatible,isolatedAppNotWhitelisted
        /// </summary>
        /// <param name="uid"></param>
        /// <param name="callback"></param>
        void getAppStatus(string uid, JSFunctionDescriptor callback);

        /// <summary>
        /// Downloads/installs the app with the specified UID
        /// </summary>
        /// <param name="uid"></param>
        /// <param name="callback"></param>
        void installApp(string uid, JSFunctionDescriptor callback = null, InstallOriginData origin = null);

        /// <summary>
        /// Uninstalls the app with the specified UID
        /// </summary>
        /// <param name="uid"></param>
        /// <param name="callback"></param>
        void uninstallApp(string uid, JSFunctionDescriptor callback = null);

        /// <summary>
        /// Obtains list of all the installed apps on the user's machine
        /// </summary>
        /// <param name="callback"></param>
        void getLocalApps(JSFunctionDescriptor callback);

        /// <summary>
        /// Return info of the specified app, if it's installed on the user's machine. Otherwise return null
        /// </summary>
        /// <param name="uid"></param>
        /// <param name="callback"></param>
        void getLocalApp(string uid, JSFunctionDescriptor callback);

        /// <summary>
        /// Launches an installed app. The app must be installed in order for this request to succeed
        /// </summary>
        /// <param name="uid"></param>
        /// <param name="callback"></param>
        void launchApp(string uid, JSFunctionDescriptor callback = null);
        
        /// <summary>
        /// Pins the supplied app to the dock by its uid.
        /// </summary>
        /// <param name="uid">The uid of the app that should be pinned to the dock</param>
        /// <param name="callback">Called after the process is complete. Will contain a boolean indicating success or failure.</param>
        void addAppToDock(string uid, JSFunctionDescriptor callback = null);

        /// <summary>
        /// Unpins the supplied app from the dock by its uid.
        /// </summary>
        /// <param name="uid">The uid of the app that should be unpins from the dock</param>
        /// <param name="callback">Called after the process is complete. Will contain a boolean indicating success or failure.</param>
        void removeAppFromDock(string uid, JSFunctionDescriptor callback = null);

        /// <summary>
        /// Creates a desktop shortcut of the supplied app by its uid.
        /// </summary>
        /// <param name="uid">The uid of the app that should be add to desktop.</param>
        /// <param name="callback">Called after the process is complete. Will contain a boolean indicating success or failure.</param>
        void addAppDesktopShortcut(string uid, JSFunctionDescriptor callback = null);

        /// <summary>
        /// Removes the created desktop shortcut of the supplied app by its uid.
        /// </summary>
        /// <param name="uid">The uid of the app that should be removed from desktop.</param>
        /// <param name="callback">Called after the process is complete. Will contain a boolean indicating success or failure.</param>
        void removeAppDesktopShortcut(string uid, JSFunctionDescriptor callback = null);

        /// <summary>
        /// Reports the apps currently temporarily allowed.
        /// </summary>
        void getTemporarilyAllowedApps(JSFunctionDescriptor callback);
    }
}
