/*
 * Declares the contracts for game information, input tracking and a set of internal APIs covering
 * settings, client updates, extensions, game plugins, per-game settings, hardware, performance,
 * profile, utilities, wakeups and windows. Every method returns void, so any result reaches the
 * caller through a JSFunctionDescriptor callback, either untyped or typed with a result class such
 * as GameInfoResult or JSFunctionBaseResult. Changes of state arrive through events instead.
 * IIxneviaGames and IIxneviaInternalApi act as roots that hand out their sub-APIs through get-only
 * properties. Among the types declared here, only IIxneviaGames inherits IApiInstance.
 */
using System;
using System.Collections.Generic;
using Ixnevia.ODK.Common.Attributes;
using IxneVia.BL.Interfaces.ODKv2;

namespace ODKv2API;

/// <summary>
/// Root of the games API. Queries take a callback, the four properties give access to related
/// sub-APIs, and the events push game-state changes to subscribers.
/// </summary>
public interface IIxneviaGames : IApiInstance
{
    /// <summary>
    /// This method registers the game info change method to the onGameInfoUpdated event.
    /// The callback function will be called with a parameters object that contains the following flags, 
    /// which indicates the changes following in the game info object agains the previous one:
    /// 
    /// runningChanged - Originally passed in runningGameInfo object is either running or not.
    /// focusChanged - Originally passed in runningGameInfo object is either focused or not.
    /// classLoaded - Class id and running state changed .
    /// resolutionChanged - Resolution changed.
    /// windowChanged - Game was launched windowed.
    /// screenModeChanged - The game changed to borderless\windowed\fullscreen mode whilst running.
    /// If none of the flags above are true, it means that the overall game info object has changed(different title name etc).
    /// 
    /// 
    /// This method also returns currently running game's info object if any
    /// </summary>
    void getRunningGameInfo(JSFunctionDescriptor callback);
    /// <summary>
    /// Typed counterpart of getRunningGameInfo: the callback is bound to GameInfoResult, so the
    /// result shape is fixed by that class instead of being left untyped.
    /// </summary>
    void getRunningGameInfo2(JSFunctionDescriptor<GameInfoResult> callback);
    /// <summary>
    /// Uses the same GameInfoResult callback type as getRunningGameInfo2, so one handler can serve
    /// both calls.
    /// </summary>
    void getLastRunningGameInfo(JSFunctionDescriptor<GameInfoResult> callback);

    /// <summary>
    /// getGameInfo and getGameDBInfo are both keyed by the same int gameClassId and differ only in
    /// which lookup they name.
    /// </summary>
    void getGameInfo(int gameClassId, JSFunctionDescriptor callback);

    void getGameDBInfo(int gameClassId, JSFunctionDescriptor callback);

    /// <summary>
    /// maxNumOfGames is a plain int, so the contract itself sets no lower or upper limit on it.
    /// </summary>
    void getRecentlyPlayedGames(int maxNumOfGames, JSFunctionDescriptor callback);

    IIxneviaGameEvents events { get; }
    IIxneviaInputTracking inputTracking { get; }
    /// <summary>
    /// Written with its full namespace because ODKv2API.Launchers is not brought in by a using
    /// directive in this file.
    /// </summary>
    ODKv2API.Launchers.IIxneviaLaunchers launchers { get; }
    IIxneviaTrackedGames tracked { get; }

    
    /// <summary>
    /// The attribute ties IGameInfoChangeData to this event, while the event itself keeps the plain
    /// EventHandler signature.
    /// </summary>
    [RelatedType(typeof(IGameInfoChangeData))]
    event EventHandler onGameInfoUpdated;
    /// <summary>
    /// These events use the untyped EventHandler signature, so the payload shape is not fixed by
    /// the declaration.
    /// </summary>
    event EventHandler onGameLaunched;
    event EventHandler onMajorFrameRateChange;
    event EventHandler onGameRendererDetected;
}
public interface IIxneviaInputTracking
{
    /// <summary>
    /// init is the only method here with a typed callback, bound to JSFunctionBaseResult; the query
    /// methods below take untyped callbacks.
    /// </summary>
    void init(JSFunctionDescriptor<JSFunctionBaseResult> callback);

    /// <summary>
    /// Read side of the activity data. IIxneviaInternalGame.resetActivityInformation and
    /// resetMatchActivityInformation are the matching reset calls for this method and
    /// getMatchActivityInformation.
    /// </summary>
    void getActivityInformation(JSFunctionDescriptor callback);

    void getMatchActivityInformation(JSFunctionDescriptor callback);

    void getMousePosition(JSFunctionDescriptor callback);

    /// <summary>
    /// Keyboard and mouse input is reported only through these events, not through callbacks.
    /// </summary>
    event EventHandler onKeyUp;
    event EventHandler onKeyDown;
    event EventHandler onMouseUp;
    event EventHandler onMouseDown;
    event EventHandler onMouseWheel;
}

public interface IIxneviaInternalSettings
{
    /// <summary>
    /// Each operation comes in a pair: one keyed by the SettingsCategory enum and a ByName variant
    /// keyed by a free string, which the compiler cannot check against the enum.
    /// </summary>
    void get(SettingsCategory category, JSFunctionDescriptor callback);

    void getByName(string category, JSFunctionDescriptor callback);

    /// <summary>
    /// settingsJson is typed object, so any value compiles; its shape is not constrained by this
    /// signature.
    /// </summary>
    void set(SettingsCategory category, object settingsJson, JSFunctionDescriptor callback);

    void setByName(string category, object settingsJson, JSFunctionDescriptor callback);

    void remove(SettingsCategory category, JSFunctionDescriptor callback);

    void removeByName(string category, JSFunctionDescriptor callback);

    IIxneviaInternalHardwareSettings hardware { get; }
    /// <summary>
    /// These three sub-APIs come from the Internal namespace and need the Internal. prefix.
    /// hardware is declared in this file.
    /// </summary>
    Internal.IIxneviaInternalSettingsHotkeys hotkeys { get; }
    Internal.IIxneviaInternalSettingsPrivacy privacy { get; }
    Internal.IIxneviaInternalSettingsExtensions extensions { get; }
}
public interface IIxneviaInternalTeamSpeak
{
    void getHotkeys(JSFunctionDescriptor callback);

    void getSkins(JSFunctionDescriptor callback);

    void setSkin(string id, JSFunctionDescriptor callback);

    void shouldReceiveNotifications(JSFunctionDescriptor callback);

    void toggleNotifications(bool showNotifications, JSFunctionDescriptor callback);

    void getNotificationsLocation(JSFunctionDescriptor callback);

    /// <summary>
    /// Uses the same eIndicationPosition enum as IIxneviaInternalGamesSettings.setFPSLocation, plus
    /// horizontal and vertical ints that the type does not bound.
    /// </summary>
    void setNotificationsLocation(IxneVia.BL.Interfaces.Enums.eIndicationPosition location, int horizontal, int vertical, JSFunctionDescriptor callback);

    void getSelectedSkin(JSFunctionDescriptor callback);

    /// <summary>
    /// Unlike most events in this file, the name has no "on" prefix, and subscribers must use it
    /// exactly as written.
    /// </summary>
    event EventHandler notificationsSettingsChanged;
}
public interface IIxneviaInternalApi
{
    /// <summary>
    /// Use this API to send "Ready-Set-Event" tracking. For external use.
    /// </summary>
    /// <param name="eventName">The event name</param>
    /// <param name="extraValues">Extra values data that will be sent with event</param>
    /// <param name="overrides">Overrides the current event's params. You can override 'color','string1','string2','url','actor' in order to modify the Ready-Set event.</param>
    void trackRSEvent(string eventName, Dictionary<string, string> extraValues, Dictionary<string, string>? overrides = null);

    /// <summary>
    /// Use this API to send "Ready-Set-Event" tracking. For external use.
    /// </summary>
    /// <param name="eventName">The event name</param>
    /// <param name="extraValues">Extra values data that will be sent with event</param>
    /// <param name="overrides">Overrides the current event's params. You can override 'color','string1','string2','url','actor' in order to modify the Ready-Set event.</param>
    void trackRSEventV2(string eventName, Dictionary<string, string> extraValues, Dictionary<string, string>? overrides = null);

    /// <summary>
    /// Root of the internal API. Each property exposes one sub-API, and subscriptions and io are
    /// qualified with Internal. because they live in that namespace.
    /// </summary>
    IIxneviaInternalSettings settings { get; }
    IIxneviaInternalTeamSpeak teamSpeak { get; }
    IIxneviaInternalGame game { get; }
    IIxneviaInternalGamesSettings gamesSettings { get; }
    IIxneviaInternalLauncher launcher { get; }
    IIxneviaInternalExtensions extensions { get; }
    IIxneviaInternalUtils utils { get; }
    IIxneviaInternalClient client { get; }
    IIxneviaInternalProfile profile { get; }
    IIxneviaInternalWakeup wakeup { get; }
    IIxneviaInternalPerf perf { get; }
    Internal.IIxneviaInternalSubscriptions subscriptions { get; }
    IIxneviaInternalWindows windows { get; }
    Internal.IIxneviaInternalIO io { get; }
}
public interface IIxneviaInternalClient
{

    void getStatus(JSFunctionDescriptor callback);

    void getUpdateVersion(JSFunctionDescriptor callback);

    void getCurrentVersion(JSFunctionDescriptor callback);

    /// <summary>
    /// checkForUpdates and checkForUpdatesTest share the same signature. setChannel and getChannel
    /// form a write/read pair on a string channel name.
    /// </summary>
    void checkForUpdates(JSFunctionDescriptor callback);

    void checkForUpdatesTest(JSFunctionDescriptor callback);

    void setChannel(string newChannel, JSFunctionDescriptor callback);

    void getChannel(JSFunctionDescriptor callback);

    void isDevToolsEnabled(JSFunctionDescriptor callback);

    event EventHandler onUpdateStateChanged;
}

public interface IIxneviaInternalExtensions
{
    void addTrayItem(JSFunctionDescriptor callback);

    void removeTrayItem(JSFunctionDescriptor callback);

    /// <summary>
    /// installAppV2 adds the updateToLatest flag; both versions identify the extension by
    /// extensionId.
    /// </summary>
    void installApp(string extensionId, JSFunctionDescriptor callback);
    void installAppV2(string extensionId, bool updateToLatest, JSFunctionDescriptor callback);

    void getDownloadedExtensions(JSFunctionDescriptor callback);

    void addTemporarilyWhitelistedExtension(string extensionId, JSFunctionDescriptor callback);

    void getPackageDetails(string extensionId, JSFunctionDescriptor callback);

    void installExtension(JSFunctionDescriptor callback);

    void installAnyApp(string uid, bool requireLogin, JSFunctionDescriptor callback);

    void loadUnpackedExtension(JSFunctionDescriptor callback);

    void packExtension(JSFunctionDescriptor callback);

    void updateExtensions(JSFunctionDescriptor callback);

    void uninstall(string uid, JSFunctionDescriptor callback);

    /// <summary>
    /// Here and in relaunch the id parameter is spelled UID, while the other methods use uid; named
    /// arguments must match each spelling.
    /// </summary>
    void restoreToPublicVersion(string UID, JSFunctionDescriptor callback);

    void changeExtensionEnableState(string uid, bool state, JSFunctionDescriptor callback);

    /// <summary>
    /// Takes no callback, so the outcome can only be read back with isGEPPluginEnabled.
    /// </summary>
    void changeEnableStateGEPPlugin(bool enable);

    void isGEPPluginEnabled(JSFunctionDescriptor callback);

    /// <summary>
    /// showDevTools, openTaskManager and relaunch take no callback and report nothing back.
    /// </summary>
    void showDevTools(string uid, string windowName, bool openAsWindow);

    void openTaskManager();

    void getRunningRecorders(JSFunctionDescriptor callback);

    void getExtension(string uid, JSFunctionDescriptor callback);

    void relaunch(string UID);

    event EventHandler onTrayItemClicked;
    event EventHandler onRecordingStateChanged;
    event EventHandler onAppUpdated;
    event EventHandler onAppLaunched;
    event EventHandler onAppClosed;
    event EventHandler onAppWindowChanged;
}
public interface IIxneviaInternalGame
{

    /// <summary>
    /// callback defaults to null, so it may be omitted. The four hash events below report when
    /// hashes appear or disappear.
    /// </summary>
    void setHashesOfInterest(HashesInfo hashes, JSFunctionDescriptor callback = null);

    void loadPlugin(JSFunctionDescriptor callback);
    /// <summary>
    /// Overloads grow by one argument each: no plugin id, then pluginId, then the oop flag. The
    /// WithParam forms add an extraData string.
    /// </summary>
    void loadPlugin(string pluginId, JSFunctionDescriptor callback);

    void loadPlugin(string pluginId, bool oop, JSFunctionDescriptor callback);

    void loadPluginWithParam(string pluginId, string extraData, JSFunctionDescriptor callback);

    void loadPluginWithParam(string pluginId, string extraData, bool oop, JSFunctionDescriptor callback);

    void getIngameUsedWindowsForLastSession(JSFunctionDescriptor callback);

    void resetActivityInformation();

    void resetMatchActivityInformation();

    /// <summary>
    /// The getter answers through a callback, while the setter takes none, so a change must be
    /// confirmed by reading it back.
    /// </summary>
    void getActivityCollectionState(JSFunctionDescriptor callback);
    void setActivityCollectionState(bool shouldCollectInformtion);

    /// <summary>
    /// scanForGames reports through its callback; cancelScanForGames has no callback of its own.
    /// </summary>
    void scanForGames(JSFunctionDescriptor callback);

    void cancelScanForGames();

    void getCurrentlyPlayedGame(JSFunctionDescriptor callback);

    void manuallyAddGame();

    /// <summary>
    /// The parameterless overload takes no game id, path or callback; this one supplies all three.
    /// </summary>
    void manuallyAddGame(int gameClassId, string path, JSFunctionDescriptor callback);

    void getGameList(JSFunctionDescriptor callback);

    /// <summary>
    /// The one-callback overload leaves out the supportedOnly and summarize flags that this
    /// overload makes explicit.
    /// </summary>
    void getGameList(bool supportedOnly, bool summarize, JSFunctionDescriptor callback);

    void installGameCert(InstallGameCrtOptions options, JSFunctionDescriptor<JSFunctionBaseResult> callback);

    event EventHandler onDetailedHashesAppeared;
    event EventHandler onDetailedHashesDisappeared;
    event EventHandler onHashesAppeared;
    event EventHandler onHashesDisappeared;
    event EventHandler onExclusiveModeChanged;
    event EventHandler onGameAddedOrUpdated;
}
public interface IIxneviaInternalGamesSettings
{
    /// <summary>
    /// Most calls here are keyed by the int gameClassId; getHotkey and setGlobalHotkey are keyed by
    /// a featureId or by nothing.
    /// </summary>
    void assureGame(int gameClassId, JSFunctionDescriptor callback);

    void getAllGames(JSFunctionDescriptor callback);

    void getGame(int gameClassId, JSFunctionDescriptor callback);

    void removeGame(int gameClassId, JSFunctionDescriptor callback);

    void getHotkey(string featureId, JSFunctionDescriptor callback);

    /// <summary>
    /// Adds a uid to the featureId lookup of the overload above.
    /// </summary>
    void getHotkey(string featureId, string uid, JSFunctionDescriptor callback);

    /// <summary>
    /// Game-scoped and global hotkeys share the Hotkey type, which is also the argument type of
    /// onHotkeyChanged.
    /// </summary>
    void setGameHotkey(int gameClassId, IxneVia.BL.Interfaces.Settings.Hotkey hotkey, JSFunctionDescriptor callback);

    void setGlobalHotkey(IxneVia.BL.Interfaces.Settings.Hotkey hotkey, JSFunctionDescriptor callback);

    void setOverlay(int gameClassId, bool enabled, JSFunctionDescriptor callback);

    void setAppAutoLaunch(int gameClassId, string extensionId, bool enabled, JSFunctionDescriptor callback);

    void setFPSEnabled(int gameClassId, bool enabled, JSFunctionDescriptor callback);

    void setFPSLocation(int gameClassId, IxneVia.BL.Interfaces.Enums.eIndicationPosition location, JSFunctionDescriptor callback);

    /// <summary>
    /// Unlike setOverlay, this call has no enabled flag; it takes simulateUserGesture and
    /// showUserNotification.
    /// </summary>
    void setOverlayEnabled(int gameClassId, bool simulateUserGesture, bool showUserNotification, JSFunctionDescriptor callback);

    /// <summary>
    /// These events use Action delegates instead of EventHandler, so handlers receive the payload
    /// directly without a sender.
    /// </summary>
    event Action<object> onGameSettingsModified;
    event Action<IxneVia.BL.Interfaces.Settings.Hotkey> onHotkeyChanged;
}
public interface IIxneviaInternalHardwareSettings
{

    void getCollectionEnabled(JSFunctionDescriptor<JSFunctionBaseResult> callback);

    void setCollectionEnabled(bool isEnabled, JSFunctionDescriptor<JSFunctionBaseResult> callback);

    /// <summary>
    /// Every method on this interface uses a typed callback. Flags are read together through
    /// HardwareSettingsFlagsResult but written one at a time by setFlag.
    /// </summary>
    void getFlags(JSFunctionDescriptor<Internal.HardwareSettingsFlagsResult> callback);

    void setFlag(Internal.eHardwareFlags flag, bool value, JSFunctionDescriptor<JSFunctionBaseResult> callback);
}
public interface IIxneviaInternalLauncher
{
    /// <summary>
    /// Unlike IIxneviaInternalGame.loadPlugin, this call names a target process by processId.
    /// </summary>
    void loadPlugin(int processId, string pluginId, JSFunctionDescriptor callback);
}
public interface IIxneviaInternalPerf
{
    void start(JSFunctionDescriptor callback);
    void stop(JSFunctionDescriptor callback);
    /// <summary>
    /// getHardwareData carries the ForceGCMethod attribute and takes both a gameId and a
    /// pseudoMatchId string.
    /// </summary>
    [ForceGCMethod]
    void getHardwareData(int gameId, string pseudoMatchId, JSFunctionDescriptor callback);
    void getSupportedGames(JSFunctionDescriptor callback);
    void isMonitorEnabled(JSFunctionDescriptor callback);
    /// <summary>
    /// enable has no callback. onEnablementChanged and isMonitorEnabled are the ways to observe the
    /// result.
    /// </summary>
    void enable(bool enable);

    event EventHandler onEnablementChanged;
}
public interface IIxneviaInternalProfile
{
    void getCurrentUser(JSFunctionDescriptor callback);
    void setExperimentEnabled(string name, bool isEnabled, JSFunctionDescriptor<JSFunctionBaseResult> callback);
    void logout(JSFunctionDescriptor callback);
    /// <summary>
    /// Takes no callback. onUserProfileChanged is the event declared for profile changes.
    /// </summary>
    void updateUserProfileFromServer();

    event EventHandler onUserProfileChanged;
    event EventHandler onLogActionPerformed;
}
public interface IIxneviaInternalUtils
{
    void bringProcessToFront(string processName, string windowTitle);
    void getPhasedPercent(JSFunctionDescriptor callback);
    void getPersistentPhasedPercent(JSFunctionDescriptor callback);
    void openSupportWidget();

    void openStore(string category, string section);
    void openSettings();
    /// <summary>
    /// requestMouseEvents and requestMouseRegionEvents pair with the onMouseEvent and
    /// onMouseRegionEvent events below. The region form narrows the request to an ODKRect.
    /// </summary>
    void requestMouseEvents(bool on);
    void requestMouseRegionEvents(ODKRect rect);
    void createLogsZip(JSFunctionDescriptor callback);

    /// <summary>
    /// The perform methods take no arguments and no callback.
    /// </summary>
    void performCheckUpdates();
    void performRestart();
    void performRestartOpenSettingsAbout();
    void performRestartOpenPackages();
    void getProductInformation(JSFunctionDescriptor callback);
    void isAnyNotificationDisplayed(JSFunctionDescriptor callback);
    void sendBugReport(Ixnevia.ODK.Common.ODKv2API.Internal.BugReportInfo parameters, JSFunctionDescriptor<JSFunctionBaseResult> callback);

    event Action<object> onMouseEvent;
    event Action<object> onMouseRegionEvent;
}
public interface IIxneviaInternalWakeup
{
    /// <summary>
    /// Wakeups are named by a string. remove(name) targets one entry, and the overload without a
    /// name takes only a callback.
    /// </summary>
    void create(string name, WakeupOptions options, JSFunctionDescriptor callback);

    void getAll(JSFunctionDescriptor callback);

    void remove(string name, JSFunctionDescriptor callback);

    void remove(JSFunctionDescriptor callback);
}
public interface IIxneviaInternalWindows
{
    /// <summary>
    /// getAllOpenWindows returns a typed OpenWindowsResult, and onWindowStateChanged reports later
    /// state changes.
    /// </summary>
    void getAllOpenWindows(JSFunctionDescriptor<OpenWindowsResult> callback);

    event EventHandler onWindowStateChanged;
}


public interface IIxneviaOEM
{
    void getClientState(JSFunctionDescriptor callback);
}
