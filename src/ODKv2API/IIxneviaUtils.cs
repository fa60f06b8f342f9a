using Ixnevia.ODK.Common;
using Ixnevia.ODK.Common.Attributes;
using Ixnevia.ODK.Common.ODKv2API;
using IxneVia.BL.Interfaces.ODKv2;
using IxneVia.BL.Interfaces.Enums;
using IxneVia.Client.CommonUtils.IxneviaAPI;

namespace ODKv2API
{
    /// <summary>
    /// The <b>ixnevia.utils</b> object 
    /// </summary>
    /// See <see cref="IIxneviaODK2"/>
    public interface IIxneviaUtils
    {
        /// <summary>
        /// Copies the value of 'data' to the clipboard. Only accepts text and images
        /// </summary>
        /// <param name="data">'OdkBaseFile' or any string that contains a path (i.e. 'file', content of 'OdkBaseFile.url')</param>
        [RequiredPermissions(Permissions.CLIPBOARD)]
        void placeOnClipboard(string data);

        /// <summary>
        /// Read text from the clipboard and return it as a string. If the type is an image it will return a mapped string file://path/to/file.img as data
        /// </summary>
        /// <param name="callback"></param>
        [RequiredPermissions(Permissions.CLIPBOARD)]
        void getFromClipboard(JSFunctionDescriptor callback);

        /// <summary>
        /// Read information about each of the display devices in a system.
        /// </summary>
        /// <param name="callback"></param>
        [RequiredPermissions(Permissions.ENUM_MONITORS)]
        void getMonitorsList(JSFunctionDescriptor callback);

        /// <summary>
        /// Requires the SEND_KEYS_EVENTS permission. keyString is passed as given, with no format
        /// enforced here.
        /// </summary>
        [RequiredPermissions(Permissions.SEND_KEYS_EVENTS)]
        void sendKeyStroke(string keyString);

        /// <summary>
        /// File picker overloads. All require OPEN_FILE_PICKER. Where multipleSelect is omitted,
        /// only one selection is expected.
        /// </summary>
        [RequiredPermissions(Permissions.OPEN_FILE_PICKER)]
        void openFilePicker(string filter, JSFunctionDescriptor callback);

        /// <summary>
        /// Same as the two-argument form, but multipleSelect lets the user pick several files.
        /// </summary>
        [RequiredPermissions(Permissions.OPEN_FILE_PICKER)]
        void openFilePicker(string filter, JSFunctionDescriptor callback, bool multipleSelect);

        /// <summary>
        /// initialPath sets the folder the picker opens in.
        /// </summary>
        [RequiredPermissions(Permissions.OPEN_FILE_PICKER)]
        void openFilePicker(string filter, string initialPath, JSFunctionDescriptor callback);

        /// <summary>
        /// Combines an initial folder with optional multi-selection.
        /// </summary>
        [RequiredPermissions(Permissions.OPEN_FILE_PICKER)]
        void openFilePicker(string filter, string initialPath, JSFunctionDescriptor callback, bool multipleSelect);

        /// <summary>
        /// Picks a folder instead of files and shares the file picker permission.
        /// </summary>
        [RequiredPermissions(Permissions.OPEN_FILE_PICKER)]
        void openFolderPicker(string initialPath, JSFunctionDescriptor callback);

        /// <summary>
        /// Native variants of the pickers. Their parameter order differs from openFilePicker, so
        /// match each overload carefully.
        /// </summary>
        [RequiredPermissions(Permissions.OPEN_FILE_PICKER)]
        void openNativeFilePicker(string filter, JSFunctionDescriptor callback);

        /// <summary>
        /// Native picker starting in initialPath.
        /// </summary>
        [RequiredPermissions(Permissions.OPEN_FILE_PICKER)]
        void openNativeFilePicker(string filter, string initialPath, JSFunctionDescriptor callback);

        /// <summary>
        /// Here multipleSelect comes before the callback, unlike openFilePicker.
        /// </summary>
        [RequiredPermissions(Permissions.OPEN_FILE_PICKER)]
        void openNativeFilePicker(string filter, bool multipleSelect, JSFunctionDescriptor callback);

        /// <summary>
        /// Full native overload: filter, start folder, multi-select, then callback.
        /// </summary>
        [RequiredPermissions(Permissions.OPEN_FILE_PICKER)]
        void openNativeFilePicker(string filter, string initialPath, bool multipleSelect, JSFunctionDescriptor callback);

        /// <summary>
        /// Native folder picker. It needs the same OPEN_FILE_PICKER permission.
        /// </summary>
        [RequiredPermissions(Permissions.OPEN_FILE_PICKER)]
        void openNativeFolderPicker(string initialPath, JSFunctionDescriptor callback);


        /// <summary>
        /// This method can be used to open a folder in the user’s Windows Explorer.
        /// </summary>
        /// <param name="url"></param>
        /// <param name="callback"></param>
        void openWindowsExplorer(string url, JSFunctionDescriptor callback);


        /// <summary>
        /// Returns a boolean argument indicating whether the PC has a touch device – false for a non-touch machine and true for a machine with a touch device.
        /// </summary>
        /// <param name="callback"></param>
        void isTouchDevice(JSFunctionDescriptor callback);

        /// <summary>
        /// Open URL in the default browser
        /// </summary>
        /// <param name="url"></param>
        void openUrlInDefaultBrowser(string url);

        /// <summary>
        /// Open URL in the default browser
        /// </summary>
        /// <param name="url"></param>
        void openUrlInDefaultBrowser(string url, OpenUrlOptions options = null);

        /// <summary>
        /// Opens the provided URL in Ixnevia's built-in browser. If should use an already open tab, pass its name. If not, pass 'null' value
        /// </summary>
        /// <param name="url"></param>
        void openUrlInIxneviaBrowser(string url, string targetTabName = null);

        /// <summary>
        /// Open URL in the default browser.
        /// Can open URL's in incognito mode, in specific profile, or attempt to follow suspected malicious URL's
        /// </summary>
        /// <param name="url"></param>
        void openUrlInDefaultBrowserEx(string url, OpenUrlOptions options, JSFunctionDescriptor<OpenUrlInBrowserInfoResult> callback);

        /// <summary>
        /// This method returns a comma-delimited string form of information regarding the system Ixnevia is installed on.
        /// </summary>
        /// <param name="callback"></param>
        void getSystemInformation(JSFunctionDescriptor callback);

        /// <summary>
        /// Sends the Ixnevia logs, as well as the Windows DXDIAG info file, to Ixnevia support to assists us with bug reports. 
        /// </summary>
        /// <param name="description"></param>
        /// <param name="callback"></param>
        /// See <see cref="uploadClientLogs(JSFunctionDescriptor)"/>
        void sendLogs(string description, JSFunctionDescriptor callback);

        /// <summary>
        /// Sends the Ixnevia logs, as well as the Windows DXDIAG info file, to Ixnevia support to assists us with bug reports. 
        /// </summary>
        /// <param name="callback"></param>
        void uploadClientLogs(JSFunctionDescriptor callback);
        /// <summary>
        /// Same as uploadClientLogs(callback), with options controlling the upload.
        /// </summary>
        void uploadClientLogs(UploadClientLogsOptions options, JSFunctionDescriptor callback);

        /// <summary>
        /// Builds a zip of the logs locally and reports it in CreateLogsZipResult, without sending
        /// it.
        /// </summary>
        void createLogsZip(JSFunctionDescriptor<CreateLogsZipResult> callback);

        /// <summary>
        /// This method returns a comma-delimited string form of information regarding the computer's peripheral devices, e.g. mouse and keyboard.
        /// </summary>
        /// <param name="callback"></param>
        void getPeripherals(JSFunctionDescriptor callback);

        /// <summary>
        /// Opens the store page of a single app identified by appId.
        /// </summary>
        void openStoreOneAppPage(string appId);

        /// <summary>
        /// Opens the store using the navigation described in param.
        /// </summary>
        void openStore(OpenStoreParams param);

        /// <summary>
        /// Simulate mouse click
        /// </summary>
        /// <param name="callback"></param>
        void simulateMouseClick(JSFunctionDescriptor callback);

        /// <summary>
        /// Simulate mouse click in specific position (relative to left-bottom in the current display)
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="callback"></param>
        void simulateMouseClick(int x, int y, JSFunctionDescriptor callback);

        /// <summary>
        /// Check whether the left mouse button is pressed.
        /// </summary>
        /// <param name="callback"></param>
        void isMouseLeftButtonPressed(JSFunctionDescriptor callback);

        /// <summary>
        /// Reports whether a client update is available.
        /// </summary>
        void checkForClientUpdates(JSFunctionDescriptor<CheckForUpdateClientResult> callback);

        /// <summary>
        /// Reports information about the running client.
        /// </summary>
        void getClientInfo(JSFunctionDescriptor<ClientInfoResult> callback);

        /// <summary>
        /// Reports which browser is set as the system default.
        /// </summary>
        void getDefaultBrowser(JSFunctionDescriptor<DefaultBrowserInfoResult> callback);

        /// <summary>
        /// Runs only the DxDiag queries described in queriesOptions.
        /// </summary>
        void queryDxDiag(DxDiagQueryOptions queriesOptions, JSFunctionDescriptor<QueryDxDiagResult> callback);

        /// <summary>
        /// Reports how many seconds the user has been idle.
        /// </summary>
        void getIdleTimeInSeconds(JSFunctionDescriptor<IdleTimeResult> callback);

        /// <summary>
        /// Checks whether the given URL protocol is usable and reports the result in the base
        /// result.
        /// </summary>
        void verifyURLProtocol(string urlProtocol, JSFunctionDescriptor<JSFunctionBaseResult> callback);

    }
}
