/*
 * Declares the settings contracts: per-game overlay and auto-launch switches, and a root settings
 * API that exposes sub-settings as properties. It also offers get/set pairs for folders, capture
 * and extension settings, plus events for the changes. Results come back through
 * JSFunctionDescriptor callbacks.
 */
using System;
using Ixnevia.ODK.Common;
using Ixnevia.ODK.Common.Attributes;
using Ixnevia.ODK.Common.ODKv2API;
using IxneVia.BL.Interfaces.ODKv2;


namespace ODKv2API;

public interface IIxneviaGamesSettings
{

    void getOverlayEnabled(int gameClassId, JSFunctionDescriptor callback);

    void getAutoLaunchEnabled(int gameClassId, JSFunctionDescriptor callback);

    void setAutoLaunchEnabled(int gameClassId, bool enabled, JSFunctionDescriptor<JSFunctionBaseResult> callback);

    /// <summary>
    /// enableOverlay has no enabled flag, and the getter above takes an untyped callback.
    /// </summary>
    void enableOverlay(int gameClassId, JSFunctionDescriptor<JSFunctionBaseResult> callback);

    event EventHandler onOverlayEnablementChanged;
    event EventHandler onAutoLaunchEnablementChanged;
}


public interface IIxneviaSettings
{

    IIxneviaGamesSettings games { get; }

    IIxneviaPrivacySettings privacy { get; }
    Ixnevia.ODK.Common.ODKv2API.IIxneviaHotkeySettings hotkeys { get; }
    Ixnevia.ODK.Common.ODKv2API.IIxneviaLanguageSettings language { get; }

    void getIxneviaScreenshotsFolder(JSFunctionDescriptor callback);

    /// <summary>
    /// The Obsolete message points callers to the language property declared above.
    /// </summary>
    [Obsolete("use ixnevia.settings.language.get() instead")]
    void getCurrentIxneviaLanguage(JSFunctionDescriptor callback);

    void setIxneviaScreenshotsFolder(string path, JSFunctionDescriptor callback);

    void getIxneviaVideosFolder(JSFunctionDescriptor callback);

    void setIxneviaVideosFolder(string path, JSFunctionDescriptor callback);

    void getVideoCaptureSettings(JSFunctionDescriptor callback);

    /// <summary>
    /// Only the setter carries the capture-video permission attribute; the getter does not.
    /// </summary>
    [RequiredPermissions(Permissions.CorePermissionsGroup_CaptureVideo)]
    void setVideoCaptureSettings(ResolutionSettings resolutionSettings, int fps, JSFunctionDescriptor callback);


    /// <summary>
    /// Both the getter and the setter for audio capture are declared on this one line.
    /// </summary>
    void getAudioCaptureSettings(JSFunctionDescriptor callback); void setAudioCaptureSettings(bool enableSound, bool enableMicrophone, JSFunctionDescriptor callback);

    void getFpsSettings(JSFunctionDescriptor callback);

    void setExtensionSettings(GeneralExtensionSettings extensionSettings, JSFunctionDescriptor<JSFunctionBaseResult> callback);

    void getExtensionSettings(JSFunctionDescriptor<GeneralExtensionSettingsResult> callback);

    /// <summary>
    /// Casing differs between onFpsSettingsChanged and the two On-prefixed events, and subscribers
    /// must match each name exactly.
    /// </summary>
    event EventHandler onFpsSettingsChanged;
    event EventHandler OnVideoCaptureSettingsChanged;
    event EventHandler OnAudioCaptureSettingsChanged;
}
