using System.ComponentModel;
using System.Collections.Generic;
using IxneVia.BL.Interfaces.Enums;

namespace ODKv2API
{

    /// <summary>
    /// The interface of the <b>ixnevia.store</b> object 
    /// </summary>
    /// See <see cref="IIxneviaODK2"/>
    public interface IStoreApi
    {
        /// <summary>
        /// Store-wide events raised to the store UI.
        /// </summary>
        event System.EventHandler onShowErrorMessage;
        event System.EventHandler onDockConnectionStateChanged;
        event System.EventHandler onNavigateToSectionRequired;
        event System.EventHandler onDockVisibilityChanged;
        event System.EventHandler onStoreShown;
        event System.EventHandler onIxneviaLanguageChanged;

        /// <summary>
        /// Sub-APIs exposed as ixnevia.store.window, apps, skins and so on.
        /// </summary>
        IStoreWindowApi window { get; }
        IStoreAppsApi apps { get; }
        IStoreSkinsApi skins { get; }
        IStoreGamesApi games { get; }
        IStoreGamesSettingsApi gamesSettings { get; }
        IStoreLoginApi login { get; }
        IStoreSubscriptionsApi subscriptions { get; }


        /// <summary>
        /// DefaultValue only annotates the value; the getter must supply it.
        /// </summary>
        [DefaultValue("0.300.0.11")]
        string version { get; }


        /// <summary>
        /// return the app person name
        /// </summary>
        string opener { get; }

        /// <summary>
        /// Will be "true" in case the store was launched with the "-testing" command line argument.
        /// </summary>
        string launchedWithServerTesting { get; }
        /// <summary>
        /// Shows the dock
        /// </summary>
        /// <param name="callback"></param>
        void showDock(JSFunctionDescriptor callback = null);

        /// <summary>
        /// Hides the dock
        /// </summary>
        void hideDock();

        /// <summary>
        /// Gets the dock's current visibility status.
        /// </summary>
        /// <param name="callback"></param>
        void getDockVisibilityStatus(JSFunctionDescriptor callback);

        /// <summary>
        /// Gets the dock's connection status.
        /// Can be one of: connected, reconnecting, connecting, closed, closing, unavailable
        /// </summary>
        /// <param name="callback"></param>
        void getDockConnectionState(JSFunctionDescriptor callback);

        /// <summary>
        /// Open URL in the default browser
        /// </summary>
        /// <param name="url"></param>
        void openUrlInDefaultBrowser(string url);

        /// <summary>
        /// Copies the value of 'data' to the clipboard. Only accepts text and images
        /// </summary>
        /// <param name="data">'OdkBaseFile' or any string that contains a path (i.e. 'file', content of 'OdkBaseFile.url')</param>
        void placeOnClipboard(string data);

        /// <summary>
        /// Read text from the clipboard and return it as a  string. If the type is an image it will return a mapped string file://path/to/file.img as data
        /// </summary>
        /// <param name="callback"></param>
        void getFromClipboard(JSFunctionDescriptor callback);

        /// <summary>
        /// Restart the store process.(the store will actually get a "close" process and then re-opened).
        /// </summary>
        void restart();

        /// <summary>
        /// This method obtains the app's manifest data, meaning the part of the manifest.json file that is deigned to your app, and its userID. 
        /// The callback is invoked with an object with these properties: AppData, UserID. Content of AppData object is declared by the app's manifest.
        /// </summary>
        /// <param name="callback"></param>
        void getManifestData(JSFunctionDescriptor callback);

        /// <summary>
        /// Will return true if it is the first time the store opened
        /// </summary>
        /// <param name="callback"></param>
        void getIsFirstStoreExecution(JSFunctionDescriptor callback);

        /// <summary>
        /// Simulate an exception 
        /// </summary>
        /// <param name="onGuiThread"></param>
        void simulateException(bool onGuiThread);

        /// <summary>
        /// Simulate store hang (for testing - can be used to life dock to test the "Hanging subprocess" detection)
        /// </summary>
        void simulateHang();

        /// <summary>
        /// Shut down Ixnevia in case the 'alsoCloseStore' was spesified. Otherwise Ixnevia will keep working in background.
        /// </summary>
        /// <param name="alsoCloseStore"></param>
        void shutDownIxnevia(bool alsoCloseStore);

        /// <summary>
        /// Retrieving information from the Ixnevia Store
        /// </summary>
        /// <param name="callback"></param>
        void getGlobalInformation(JSFunctionDescriptor callback);

        /// <summary>
        /// Causes Store to grab focus (mainly for supporting "Contact Us" window navigation)
        /// </summary>
        void requestFocus();
        /// <summary>
        /// Opens the support widget.
        /// </summary>
        void openSupportWidget();

        /// <summary>
        /// Sends logs with the given URL and id. Use the utils sendLogs for a description.
        /// </summary>
        void sendLogs(string i_Url, string i_Id);

        /// <summary>
        /// Reports whether the store was opened from the dock.
        /// </summary>
        void wasOpenedByDock(JSFunctionDescriptor callback);

        /// <summary>
        /// Reports the current language. Changes raise onIxneviaLanguageChanged.
        /// </summary>
        void getIxneviaLanguage(JSFunctionDescriptor callback);

        /// <summary>
        /// Records an analytics event with string parameters. The V2 overload below has the same
        /// signature.
        /// </summary>
        void trackRSEvent(string eventName, Dictionary<string, string> param);


        /// <summary>
        /// Same parameters as trackRSEvent.
        /// </summary>
        void trackRSEventV2(string eventName, Dictionary<string, string> param);

        /// <summary>
        /// Signals that the store finished loading.
        /// </summary>
        void notifyStoreIsReady();
    }
}
