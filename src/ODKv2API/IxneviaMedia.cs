using System;
using Ixnevia.ODK.Common;
using Ixnevia.ODK.Common.Attributes;
using Ixnevia.ODK.Common.Media;
using IxneVia.BL.Interfaces.ODKv2;

namespace ODKv2API;
/// <summary>
/// Most screenshot methods default callback to null, so a caller that omits it gets no result; only
/// the window-handle and window-name overloads require one.
/// </summary>
public interface IIxneviaMedia : IApiInstance
{
    /// <summary>
    /// This method takes a screenshot of the screen, casts it into a base64, and saves it into the app path screenshot folder .
    /// 
    ///In addition, this will trigger an ixnevia media event along with the screenshot url.
    /// </summary>
    void takeScreenshot(JSFunctionDescriptor callback = null);

    /// <summary>
    /// This method takes a screenshot of the screen, casts it into a base64, and saves it into the targetFolder screenshot folder.
    /// 
    /// In addition, this will trigger an ixnevia media event along with the screenshot url.
    /// </summary>
    void takeScreenshot(string targetFolder, JSFunctionDescriptor callback = null);

    /// <summary>
    /// This method takes a screenshot of the screen, casts it into a base64, and saves it into the targetFolder screenshot folder.
    /// 
    /// In addition, this will trigger an ixnevia media event along with the screenshot url.
    /// </summary>
    void takeScreenshotEx(string targetFolder, ScreenshotOptions? options = null, JSFunctionDescriptor callback = null);
    /// <summary>
    /// This method takes a screenshot of a window by its window handle, casts it into a base64, and saves it into the targetFolder screenshot folder.
    /// 
    /// In addition, this will trigger an ixnevia media event along with the screenshot url.
    /// </summary>
    void takeWindowsScreenshotByHandle(int windowHandle,bool postMediaEvent, string targetFolder, JSFunctionDescriptor callback);
    /// <summary>
    /// This method takes a screenshot of a window by its window handle, casts it into a base64, and saves it into the screenshots folder.
    /// 
    /// In addition, this will trigger an ixnevia media event along with the screenshot url.
    /// </summary>
    void takeWindowsScreenshotByHandle(int windowHandle,bool postMediaEvent, JSFunctionDescriptor callback);


    /// <summary>
    /// This method takes a screenshot of a window by its window name, casts it into a base64, and saves it into the targetFolder screenshot folder.
    /// 
    /// In addition, this will trigger an ixnevia media event along with the screenshot url.
    /// </summary>
    void takeWindowsScreenshotByName(string windowName, bool postMediaEvent, string targetFolder, JSFunctionDescriptor callback);
    /// <summary>
    /// This method takes a screenshot of a window by its window name, casts it into a base64, and saves it into the screenshots folder.
    /// 
    /// In addition, this will trigger an ixnevia media event along with the screenshot url.
    /// </summary>
    void takeWindowsScreenshotByName(string windowName, bool postMediaEvent, JSFunctionDescriptor callback);

    /// <summary>
    /// This method takes a screenshot and gets the screenshot url.
    /// 
    /// **Important** - This method will not trigger any ixnevia media events.
    /// </summary>
    void getScreenshotUrl(MemoryScreenshotParams screenshotParams, JSFunctionDescriptor callback = null);

    /// <summary>
    ///  This method shares an image on social networks. 
    ///  This will open a sharing widget with options of the social up loading options for the given image. 
    ///  This method fires the OnImageShareShared and OnShareStateChanged events, which can be used to get the state of the image uploading process.
    /// </summary>
    void shareImage(object image, string description, JSFunctionDescriptor callback = null);

    /// <summary>
    /// The method will post an ixnevia media event. 
    /// 
    /// *Important*: Only the app that announced to support this tag with the manifest, can create the tags.
    /// </summary>
    void postMediaEvent(eMediaType mediaType, Newtonsoft.Json.Linq.JObject jsonInfo, JSFunctionDescriptor callback);

    /// <summary>
    /// This method will start capturing gfy files
    /// 
    /// Parameters:
    /// 
    /// interval:   The capturing interval - How much instances should be taken of the desktop.
    /// 
    /// duration:    The duration of a single gfy.
    /// 
    /// width:      The width of the provided gfy.(with the original aspect ratio the defined height)
    /// 
    /// callback: A callback with success/failure state
    /// </summary>
    [Obsolete]
    void startGifBuffer(int interval, int duration, int width, JSFunctionDescriptor callback);
    /// <summary>
    /// This method will stop capturing for gfy files
    /// </summary>
    [Obsolete]
    void stopGifBuffer(JSFunctionDescriptor callback);
    /// <summary>
    /// This method will generate a gif file out of the captured image sequence.
    /// Parameters:
    /// onGifReadyCallBack: A GifGenerationCallback with a file url to the generated gif file.
    /// callback: A callback with success/failure state
    /// </summary>
    [Obsolete]
    void generateGif(JSFunctionDescriptor onGifReadyCallback, JSFunctionDescriptor callback);
    /// <summary>///
    /// Delete the old gifs in the videocache folder - 
    /// **Only gifs that were generated with this extension will be deleted.**
    /// </summary>
    void deleteOldGifs(int keepNewestXGbs, JSFunctionDescriptor callback);

    /// <summary>
    /// Get the gifs folder size - **Only gifs that were generated with this extension.**
    /// </summary>
    void getGifsSize(JSFunctionDescriptor callback);

    /// <summary>
    /// Get the videocapture folder size
    /// </summary>
    void getAppVideoCaptureFolderSize(JSFunctionDescriptor callback);

    /// <summary>
    /// Get the screencapture folder size
    /// </summary>
    void getAppScreenCaptureFolderSize(JSFunctionDescriptor callback);

    /// <summary>
    ///  Opens the Windows 10 Game Mode settings.
    ///  OS verion: build version 1709 (Falls Creators Update)
    /// </summary>
    void openSystemGameModeSetting();


    /// <summary>
    /// This method returns all the available webcams on the client (device, name, friendlyname etc...)
    /// 
    /// Returns
    /// jsonArray - Each cam object contains: deviceID name afriendlyName isAudio isVideo isDefaultVideo isDefaultAudio 
    /// </summary>
    void getWebcams(JSFunctionDescriptor<GetWebCamsResult> callback);

    /// <summary>
    /// Per their summaries, the screenshot methods and postMediaEvent raise media events;
    /// getScreenshotUrl is documented as raising none.
    /// </summary>
    event EventHandler onMediaEvent;
    event EventHandler onScreenshotTaken;

    /// <summary>
    /// Obsolete with a message on the property itself, so every access to audio warns at compile
    /// time without breaking the build.
    /// </summary>
    [Obsolete("use html5 <audio> tag instead.")]
    IIxneviaAudio audio { get; }

    IIxneviaReplays replays { get; }

    IIxneviaVideos videos { get; }
}

/// <summary>
/// The current members omit ReplayType; most ReplayType overloads are marked Obsolete, but turnOff
/// and setReplaysSubFolder still take it without that mark.
/// </summary>
public interface IIxneviaReplays : IApiInstance
{
    /// <summary>
    /// Stops replay recording service (*Highlights only)
    /// 
    /// callback errors: See Error Codes
    /// -1 - INTERNAL_GENERAL_ERROR
    /// -5 - SERVICE_ALREADY_DOWN
    /// -26 - SERVICE_NOT_RUNNING
    /// </summary>
    void turnOff(JSFunctionDescriptor<ReplayTurnOffResult> callback);
    /// <summary>
    /// Not marked Obsolete, unlike the other ReplayType overloads in this interface.
    /// </summary>
    void turnOff(ReplayType replayType, JSFunctionDescriptor<ReplayTurnOffResult> callback);
    /// <summary>
    /// The method will start the highlights capturing service
    /// 
    /// settings - Use replay settings to start a new highlight replay session
    /// 
    /// callback errors: See Error Codes
    /// -1 - INTERNAL_GENERAL_ERROR
    /// -4- SERVICE_TURNED_OFF
    /// -26 - SERVICE_NOT_RUNNING
    /// -7 - OUT_OF_SPACE
    /// -13 - KEY_FRAME_INTERVAL_TOO_BIG    
    /// </summary>
    void turnOn(ReplaysSettings settings, JSFunctionDescriptor<StartReplayResult> callback);
    /// <summary>
    /// Gets replay service recording status
    /// 
    /// Returns
    /// boolean isRecording
    /// 
    /// callback errors: See Error Codes
    /// -1 - INTERNAL_GENERAL_ERROR
    /// </summary>
    void getState(JSFunctionDescriptor callback);
    /// <summary>
    /// Obsolete with no message or error flag, so callers get only a compiler warning; the overload
    /// above without ReplayType is the current one.
    /// </summary>
    [Obsolete]
    void getState(ReplayType replayType, JSFunctionDescriptor callback);

    /// <summary>
    /// The method will start a highlights capture from the past, future, and invoke the callback when the capture will be finished after the desired capturing time.
    /// 
    /// Parameters:
    /// 
    /// pastDuration - The time duration to capture back from the present time in seconds (must be smaller than the RollingTime settings). 
    /// 
    /// futureDuration - The time duration to capture forward, overriding the SecondsAfterCapturing settings in seconds. 
    /// 
    /// captureFinishedCallback - This callback will be invoked when the capture is finished.
    /// 
    /// Callbacks:
    ///  callback errors: See Error Codes
    /// 1003 - ILLEGAL_TIMESTAMP
    /// 1004 - REPLAY_LOCKED
    /// 1005 - HIGHLIGHT_TOO_SHORT
    /// </summary>
    void capture(int pastDuration, int futureDuration, JSFunctionDescriptor captureFinishedCallback, JSFunctionDescriptor callback);
    /// <summary>
    /// Obsolete ReplayType form that only warns; the overload above is the current one.
    /// </summary>
    [Obsolete]
    void capture(ReplayType replayType, int pastDuration, int futureDuration, JSFunctionDescriptor captureFinishedCallback, JSFunctionDescriptor callback);

    /// <summary>
    /// Using this method will start a new highlights capture, from the past until the stopCapture method is called.
    /// Parameters:
    /// pastDuration - The time duration to capture back from the present time in seconds (must be smaller than the RollingTime settings). 
    /// </summary>
    void startCapture(int pastDuration, JSFunctionDescriptor callback);
    /// <summary>
    /// Obsolete ReplayType form that only warns; the overload above is the current one.
    /// </summary>
    [Obsolete]
    void startCapture(ReplayType replayType, int pastDuration, JSFunctionDescriptor callback);
    /// <summary>
    /// Using this method will stop a continues capture which began with startCapture. 
    /// 
    /// Params:
    /// replayId - The current replayId to stop. Avoids race conditions when started several captures.
    /// 
    /// If no replayId transfered, and only one instance of replay is opened, will stop continues capture.
    /// </summary>
    void stopCapture(string replayId, JSFunctionDescriptor callback);
    /// <summary>
    /// Obsolete ReplayType form that only warns; the overload above is the current one.
    /// </summary>
    [Obsolete]
    void stopCapture(ReplayType replayType, string replayId, JSFunctionDescriptor callback);
    /// <summary>
    /// Obsolete with no non-obsolete counterpart here; stopCapture is the remaining way to end a
    /// capture begun with startCapture.
    /// </summary>
    [Obsolete]
    void finishCapture(string replayId, JSFunctionDescriptor callback);

    /// <summary>
    /// Set the sub-folder to where the highlight/s will be saved.
    /// 
    /// If the subFolderName will be empty, the sub-folder will be removed.
    /// </summary>
    void setReplaysSubFolder(ReplayType replayType, string subFolderName, JSFunctionDescriptor callback);
    /// <summary>
    /// This method returns what are the highlight game features
    /// 
    /// Returns
    /// jsonArray - Array of features
    /// status - String that indicates the guide for the game replay scenario (future highlights/its coming)
    /// </summary>
    void getHighlightsFeatures(int gameId, JSFunctionDescriptor callback);

    /// <summary>
    /// This method changes your highlights audio volume levels in realtime.
    /// Use: ixnevia.settings.IxneviaVideoCaptureSettings to change recording volume levels
    /// </summary>
    void changeVolume(StreamAudioOptions audioOptions, JSFunctionDescriptor callback);

    /// <summary>
    /// These events are plain EventHandler, so their payload types are not stated by the interface.
    /// </summary>
    event EventHandler onCaptureError;
    event EventHandler onCaptureStopped;
    event EventHandler onCaptureWarning;
    event EventHandler onReplayServicesStarted;
    event EventHandler onHighlightsCaptured;
}

/// <summary>
/// onToastInteraction is declared as EventHandler&lt;ToastEventArgs&gt;, so its payload is typed,
/// unlike the plain EventHandler events elsewhere.
/// </summary>
public interface IIxneviaNotifications
{

    void showToastNotification(ToastNotificationParams args, JSFunctionDescriptor<ShowToastNotificationResult> callback);

    event EventHandler<ToastEventArgs> onToastInteraction;
}
/// <summary>
/// The tray property itself carries the tray-menu permission attribute, as do most of its members.
/// </summary>
public interface IIxneviaOS
{
    [RequiredPermissions(Permissions.CorePermissionsGroup_TrayMenu)]
    IIxneviaOSTray tray { get; }

    void getRegionInfo(JSFunctionDescriptor callback);
}

/// <summary>
/// setMenu, destroy and the three events carry the tray-menu permission attribute; changeIcon and
/// restoreIcon do not.
/// </summary>
public interface IIxneviaOSTray
{
    [RequiredPermissions(Permissions.CorePermissionsGroup_TrayMenu)]
    void setMenu(ExtensionTrayMenu menu, JSFunctionDescriptor callback);
    [RequiredPermissions(Permissions.CorePermissionsGroup_TrayMenu)]
    void destroy();
    void changeIcon(string path, JSFunctionDescriptor<JSFunctionBaseResult> callback);
    /// <summary>
    /// Resolves path against a StorageSpace, unlike the overload above, which takes the path as
    /// given.
    /// </summary>
    void changeIcon(StorageSpace space, string path, JSFunctionDescriptor<JSFunctionBaseResult> callback);
    void restoreIcon(JSFunctionDescriptor<JSFunctionBaseResult> callback);

    [RequiredPermissions(Permissions.CorePermissionsGroup_TrayMenu)]
    event EventHandler onTrayIconClicked;
    [RequiredPermissions(Permissions.CorePermissionsGroup_TrayMenu)]
    event EventHandler onTrayIconDoubleClicked;
    [RequiredPermissions(Permissions.CorePermissionsGroup_TrayMenu)]
    event EventHandler onMenuItemClicked;
}

/// <summary>
/// Members are PascalCase, unlike the camelCase members elsewhere in this namespace; GetContract
/// returns a Type directly instead of through a callback.
/// </summary>
public interface IIxneviaObject
{
    string GetId();
    Type GetContract();
}
public interface IIxneviaPrivacySettings
{
    void getPrivacySettings(JSFunctionDescriptor callback);
}


/// <summary>
/// Both user queries are typed with GetCurrentUserResult; performIxneviaSessionLogin defaults its
/// callback to null, and registerMySignature's callback is untyped.
/// </summary>
public interface IIxneviaProfile
{

    void getCurrentUser(JSFunctionDescriptor<GetCurrentUserResult> callback);
    void refreshUserProfile(JSFunctionDescriptor<GetCurrentUserResult> callback);
    void openLoginDialog();
    void registerMySignature(JSFunctionDescriptor callback);
    void generateUserSessionToken(JSFunctionDescriptor<SessionTokenResult> callback);
    void performIxneviaSessionLogin(string token, JSFunctionDescriptor<JSFunctionBaseResult> callback = null);

    IIxneviaSubscription subscriptions { get; }

    event EventHandler onLoginStateChanged;
}

/// <summary>
/// invokeEvent and addCommand take no callback; the only inbound signal here is onExecuteCommand.
/// </summary>
public interface IIxneviaRemote
{
    void invokeEvent(string name, string data);
    void addCommand(string name, string description);

    event EventHandler onExecuteCommand;
}

/// <summary>
/// Each network is a separate sub-API property; uploadVideo and cancelUpload sit here rather than
/// on a network sub-API.
/// </summary>
public interface IIxneviaSocial
{
    IIxneviaSocialDiscord discord { get; }

    IIxneviaSocialGfycat gfycat { get; }

    IIxneviaSocialTwitter twitter { get; }

    IIxneviaSocialYouTube youtube { get; }

    IIxneviaSocialReddit reddit { get; }

    /// <summary>
    /// This method returns the disabled services for the current game or null if none are disabled.
    /// </summary>
    void getDisabledServices(JSFunctionDescriptor callback);

    /// <summary>
    /// This method uploads a file provided as a file url (maybe acquired via ixnevia.extensions.io.readFileContents)
    /// 
    /// A result object enclosed in resultCallback will provide the social network id if successful or the error indication in case of failure.
    /// 
    /// A progress update object may be enclosed in progressCallback and may provide the phase and progress in order of appearance.
    ///  On the very first invocation the phase may be paused maybe waiting on the user to login or initiate the upload.
    /// ***All arguments are consumed after the method invoke has been returned and the values may be changed/overwrittent 
    /// If required by the callee, hold a local copy of the argument***
    /// </summary>
    void uploadVideo(
        UploadVideoParameters uploadParams,
        JSFunctionDescriptor<SocialShareResult> resultCallback,
        JSFunctionDescriptor<SocialShareProgress> progressCallback);

    /// <summary>
    /// Use this method to cancel an upload session, in case the callee chooses to not wait for it to finish.
    /// </summary>
    void cancelUpload(string id, JSFunctionDescriptor<JSFunctionBaseResult> callback);
}
/// <summary>
/// cancelShare takes a string id, like cancelUpload on IIxneviaSocial.
/// </summary>
public interface IIxneviaSocialBase
{
    /// <summary>
    /// performUserLogin takes no callback, so within this interface onLoginStateChanged is the only
    /// signal of a login outcome.
    /// </summary>
    event EventHandler onLoginStateChanged;

    /// <summary>
    /// Launches the user login UI for a specific social network in order to authorize the use of a specific social network resource.
    /// </summary>
    void performUserLogin();
    
    /// <summary>
    /// Used to perform a logout action on a specific social network
    /// </summary>
    void performLogout(JSFunctionDescriptor callback);

    void getUserInfo(JSFunctionDescriptor callback);

    /// <summary>
    /// Returns bool in addition to reporting through both callbacks, the only member here with a
    /// return value; the callback types match uploadVideo's.
    /// </summary>
    bool shareEx(SocialShareParameters socialShareParams, JSFunctionDescriptor<SocialShareResult> resultCallback, JSFunctionDescriptor<SocialShareProgress> progressCallback);
    void cancelShare(string id, JSFunctionDescriptor<JSFunctionBaseResult> callback);
}
