namespace ODKv2API
{
    /// <summary>
    /// The <b>ixnevia.store.skins</b> object 
    /// </summary>
    /// See <see cref="IIxneviaODK2"/>
    public interface IStoreSkinsApi
    {
        /// <summary>
        /// Skin lifecycle events, matching the app events in IStoreAppsApi.
        /// </summary>
        event System.EventHandler onDefaultSkinLoaded;
        event System.EventHandler onSkinInstalled;
        event System.EventHandler onSkinUninstalled;
        event System.EventHandler onSkinInstallationProgressChanged;
        event System.EventHandler onSkinLaunched;
        event System.EventHandler onSkinClosed;

        /// <summary>
        /// Returns information about the installation status of the skin with the specified UID. In addition to standard return codes (such as "busy"), the method may also return the following status codes: downloading,installing,installed,uninstalling,uninstalled,serverError
        /// </summary>
        /// <param name="uid"></param>
        /// <param name="callback"></param>
        void getSkinStatus(string uid, JSFunctionDescriptor callback);

        /// <summary>
        /// Downloads/installs the skin with the specified UID
        /// </summary>
        /// <param name="uid"></param>
        /// <param name="callback"></param>
        void installSkin(string uid, JSFunctionDescriptor callback = null);

        /// <summary>
        /// Uninstalls the skin with the specified UID
        /// </summary>
        /// <param name="uid"></param>
        /// <param name="callback"></param>
        void uninstallSkin(string uid, JSFunctionDescriptor callback = null);

        /// <summary>
        /// Obtains list of all the installed skins on the user's machine
        /// </summary>
        /// <param name="callback"></param>
        void getLocalSkins(JSFunctionDescriptor callback);

        /// <summary>
        /// Launches an installed skin. The skin must be installed in order for this request to succeed
        /// </summary>
        /// <param name="uid"></param>
        /// <param name="callback"></param>
        void launchSkin(string uid, JSFunctionDescriptor callback = null);
    }
}
