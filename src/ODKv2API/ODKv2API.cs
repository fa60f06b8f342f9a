/*
 * Defines the v2 API contract. It has enums and read-only info interfaces for games, launchers,
 * windows and overlays, plus service interfaces whose methods take JSFunctionDescriptor callbacks
 * and raise events. IIxneviaAPI is the root and exposes each area through a property; it,
 * IIxneviaCurrentExtension and IIxneviaExtensions also implement IApiInstance, so an
 * implementation can be asked for by interface type. Some members carry permission, feature,
 * default-value or obsolete attributes. Compiler warnings 108 and 114, about members hiding
 * inherited ones, are turned off for the whole contract.
 */
#pragma warning disable 108,114
namespace ODKv2API
{
    using System = global::System;

    public enum AppLogoCrop
    {
        Default,
        None,
        Circle,
    }

    public enum ExtensionUpdateState
    {
        UpToDate,
        UpdateAvailable,
        PendingRestart,
    }

    /// <summary>
    /// The converter plus the EnumMember values make FileType read and write as the strings "file"
    /// and "directory" rather than numbers.
    /// </summary>
    [global::Newtonsoft.Json.JsonConverter(typeof(global::Newtonsoft.Json.Converters.StringEnumConverter))]
    
    public enum FileType
    {
        [global::System.Runtime.Serialization.EnumMember(Value = "file")]
        file,
        [global::System.Runtime.Serialization.EnumMember(Value = "directory")]
        directory,
    }

    public enum GameInfoChangeReason
    {
        game,
        gameResolutionChanged,
        gameFocusChanged,
        gameChanged,
        gameLaunched,
        gameTerminated,
        gameRendererDetected,
        gameWindowDataChanged,
        gameOverlayCoexistenceDetected,
        gameOverlayInputHookFailure,
        gameOverlayCursorVisibility,
        gameOverlayExclusiveModeChanged,
    }

    public enum GameInfoType
    {
        Game,
        Launcher,
        Application,
    }

    
    public enum HttpRequestMethods
    {
        [global::Newtonsoft.Json.JsonProperty("GET")]
        GET,
        [global::Newtonsoft.Json.JsonProperty("HEAD")]
        HEAD,
        [global::Newtonsoft.Json.JsonProperty("POST")]
        POST,
        [global::Newtonsoft.Json.JsonProperty("PUT")]
        PUT,
        [global::Newtonsoft.Json.JsonProperty("DELETE")]
        DELETE,
        [global::Newtonsoft.Json.JsonProperty("PATCH")]
        PATCH,
    }

    public interface IApiInstance
    {
        /// <summary>
        /// The constraint limits T to reference types that are themselves API instances, so a
        /// lookup can only ask for another interface of this family, such as IIxneviaExtensions.
        /// </summary>
        T GetApiImpl<T>() where T : class, IApiInstance;
    }

    public interface IGameInfo
    {
        bool isInFocus { get; }

        bool isRunning { get; }

        bool allowsVideoCapture { get; }

        string title { get; }

        int id { get; }

        int width { get; }

        int height { get; }

        int logicalWidth { get; }

        int logicalHeight { get; }

        string[] renderers { get; }

        string detectedRenderer { get; }

        string commandLine { get; }

        GameInfoType type { get; }

        string typeAsString { get; }

        IOverlayGameInfo overlayInfo { get; }

        
        bool isOverlayEnabled { get; }

        
        bool isOverlaySupported { get; }
    }

    public interface IGameInfoChangeData
    {
        IGameInfo gameInfo { get; }

        bool resolutionChanged { get; }

        bool focusChanged { get; }

        bool runningChanged { get; }

        bool gameChanged { get; }

        /// <summary>
        /// An array, so one change notification can carry several reasons at once.
        /// </summary>
        GameInfoChangeReason[] reason { get; }
    }

    public interface ILauncherInfo
    {
        
        int id { get; }

        
        int classId { get; }

        string title { get; }

        bool isInFocus { get; }

        ODKRect position { get; }

        
        long handle { get; }

        
        string commandLine { get; }

        
        uint processId { get; }

        
        string path { get; }
    }

    public interface ILauncherInfoChangeData
    {
        ILauncherInfo info { get; }

        /// <summary>
        /// Also an array, so one launcher update can report several change types together.
        /// </summary>
        LauncherInfoChangeType[] changeType { get; }
    }

    public interface IODKv2Window
    {
        string id { get; }

        string name { get; }

        int width { get; }

        int height { get; }

        int top { get; }

        int left { get; }

        bool isVisible { get; }

        /// <summary>
        /// Both enum-typed members, stateEx and type, are written as member names through
        /// StringEnumConverter.
        /// </summary>
        [global::Newtonsoft.Json.JsonConverter(typeof(global::Newtonsoft.Json.Converters.StringEnumConverter))]
        WindowStateEx stateEx { get; }

        [global::Newtonsoft.Json.JsonConverter(typeof(global::Newtonsoft.Json.Converters.StringEnumConverter))]
        Ixnevia.ODK.Common.ODKv2API.WindowType type { get; }

        bool isDpiUnAware { get; }
    }

    public interface IOverlayGameInfo
    {
        bool oopOverlay { get; }

        KnownOverlayCoexistenceApps[] coexistingApps { get; }

        bool inputFailure { get; }

        bool hadInGameRender { get; }

        /// <summary>
        /// The only settable member of the overlay info; every other flag is read-only.
        /// </summary>
        bool? isCursorVisible { get; set; }

        bool exclusiveModeDisabled { get; }

        bool isFullScreenOptimizationDisabled { get; }

        bool? isFullscreen { get; }

        bool isOOPOFullscreenRenderingDisabled { get; }

        bool overlayRemotelyDisabled { get; }
    }

    public interface IIxneviaAPI : IApiInstance
    {
            
            /// <summary>
            /// Tagged with the permission it belongs to. Streaming, games, media, extensions and
            /// profile each carry one, and the other areas carry none.
            /// </summary>
            [IxneVia.BL.Interfaces.ODKv2.RequiredPermissions((IxneVia.BL.Interfaces.ODKv2.Permissions.Streaming))]
            IIxneviaStreaming streaming { get; }

            IIxneviaWindows windows { get; }

            IIxneviaWindows2 windows2 { get; }

            IIxneviaSettings settings { get; }

            
            [IxneVia.BL.Interfaces.ODKv2.RequiredPermissions((IxneVia.BL.Interfaces.ODKv2.Permissions.GameEvents))]
            IIxneviaGames games { get; }

            
            [IxneVia.BL.Interfaces.ODKv2.RequiredPermissions((IxneVia.BL.Interfaces.ODKv2.Permissions.Media))]
            IIxneviaMedia media { get; }

            
            [IxneVia.BL.Interfaces.ODKv2.RequiredPermissions((IxneVia.BL.Interfaces.ODKv2.Permissions.Extensions))]
            IIxneviaExtensions extensions { get; }

            
            [IxneVia.BL.Interfaces.ODKv2.RequiredPermissions((IxneVia.BL.Interfaces.ODKv2.Permissions.UserInfo))]
            IIxneviaProfile profile { get; }

        IIxneviaUtils utils { get; }

            /// <summary>
            /// Marked obsolete, matching every member of IIxneviaBenchmarking.
            /// </summary>
            [global::System.Obsolete]
            IIxneviaBenchmarking benchmarking { get; }

        IIxneviaInputOutput io { get; }

        IIxneviaWeb web { get; }

            IIxneviaLogitech logitech { get; }

        IIxneviaOEM oem { get; }

        IIxneviaRemote remote { get; }

        IIxneviaSocial social { get; }

        IIxneviaOS os { get; }

            
            IIxneviaCampaigns campaigns { get; }

            
            /// <summary>
            /// Gated by name through InjectionByFeature, which here stores only the string
            /// "automation".
            /// </summary>
            [Ixnevia.ODK.Common.Attributes.InjectionByFeature("automation")]
            IIxneviaAutomation automation { get; }

            
            IIxneviaCryptography cryptography { get; }

        IIxneviaNotifications notifications { get; }

            /// <summary>
            /// DefaultValue needs a compile-time constant, so it uses the VERSION_NUMBER const; the
            /// parsed VersionNumber.Version field is static readonly and could not appear here.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(global::Ixnevia.Client.VersionNumber.VERSION_NUMBER)]
            string version { get; }
    }

    public interface IIxneviaAudio
    {
        /// <summary>
        /// The "ById" variants target one sound by id while the plain ones take none; resumeById
        /// alone also returns a bool besides calling back.
        /// </summary>
        void create(string url, JSFunctionDescriptor @callback);

        void play(string id, JSFunctionDescriptor @callback);

        void stop(JSFunctionDescriptor @callback);

        void stopById(string id, JSFunctionDescriptor @callback);

        void pause(JSFunctionDescriptor @callback);

        void pauseById(string id, JSFunctionDescriptor @callback);

        void resume(JSFunctionDescriptor @callback);

        bool resumeById(string id, JSFunctionDescriptor @callback);

        void setVolume(int volume, JSFunctionDescriptor @callback);

        void setVolumeById(string id, int volume, JSFunctionDescriptor @callback);

        event System.EventHandler onPlayStateChanged;
    }

    public interface IIxneviaAutomation
    {
        void sendResult(int testId, object result);
    }

    public interface IIxneviaBenchmarking
    {
        [global::System.Obsolete]
        void requestHardwareInfo(int interval, JSFunctionDescriptor @callback);

        [global::System.Obsolete]
        void requestProcessInfo(int interval, JSFunctionDescriptor @callback);

        [global::System.Obsolete]
        void requestFpsInfo(int interval, JSFunctionDescriptor @callback);

        [global::System.Obsolete]
        void stopRequesting();

        [global::System.Obsolete]
        void requestPermissions(JSFunctionDescriptor @callback);

        [global::System.Obsolete]
        event System.EventHandler onHardwareInfoReady;

        [global::System.Obsolete]
        event System.EventHandler onProcessInfoReady;

        [global::System.Obsolete]
        event System.EventHandler onFpsInfoReady;
    }

    public interface IIxneviaCampaigns
    {
            
            IIxneviaCampaignsCrossApp crossapp { get; }
    }

    public interface IIxneviaCampaignsCrossApp
    {
            
        /// <summary>
        /// The generic descriptor fixes the result type the callback receives, here
        /// GetCrossAppAvailableActionsResult.
        /// </summary>
        void getAvailableActions(JSFunctionDescriptor<GetCrossAppAvailableActionsResult> @callback);

            
        void set(CrossAppCampaign campaign, JSFunctionDescriptor<JSFunctionBaseResult> @callback);

            
        void reportConversion(CrossAppCampaignConversion conversionInfo, JSFunctionDescriptor<JSFunctionBaseResult> @callback);

            
        void consumeConversions(JSFunctionDescriptor<GetCrossAppConversionsResult> @callback);

            
        event System.EventHandler onAvailableActionUpdated;
    }

    public interface IIxneviaCryptography
    {
        
        void encryptForCurrentUser(string plaintext, JSFunctionDescriptor<EncryptedDataResult> @callback);

        
        void decryptForCurrentUser(string ciphertext, JSFunctionDescriptor<DecryptedDataResult> @callback);
    }
    
    public interface IIxneviaCurrentExtension : IApiInstance
    {
        void getExtraObject(string name, JSFunctionDescriptor @callback);

        void getManifest(JSFunctionDescriptor @callback);

            
        void repairUrlProtocol(JSFunctionDescriptor<JSFunctionBaseResult> @callback);

        void getExtensionData(JSFunctionDescriptor @callback);

        /// <summary>
        /// Same feature attribute as the automation property, here with "self-uninstall-only";
        /// unlike its neighbours this method takes no callback.
        /// </summary>
        [Ixnevia.ODK.Common.Attributes.InjectionByFeature("self-uninstall-only")]
        void approveUninstall();

        
        /// <summary>
        /// The callback comes first and version defaults to null, so callers may leave version out.
        /// </summary>
        void getPhasedPercent(JSFunctionDescriptor @callback, string version = null);

        
        /// <summary>
        /// Takes a raw address, while setUserEmailHashes takes an EmailHashes object that is
        /// already built.
        /// </summary>
        void generateUserEmailHashes(string email, JSFunctionDescriptor<JSFunctionBaseResult> @callback);

        
        void setUserEmailHashes(IxneVia.BL.Interfaces.Settings.Extensions.EmailHashes emailHashes, JSFunctionDescriptor<JSFunctionBaseResult> @callback);
    }

    public interface IIxneviaExtensionSharedData
    {
        
        /// <summary>
        /// set and delete key shared data by appId, while get takes a SharedDataParams object and
        /// returns an ExtentionSharedDataResult.
        /// </summary>
        void set(string appId, object value, JSFunctionDescriptor<JSFunctionBaseResult> @callback);

        
        void get(SharedDataParams param, JSFunctionDescriptor<ExtentionSharedDataResult> @callback);

        
        void delete(string appId, JSFunctionDescriptor<JSFunctionBaseResult> @callback);

        
        event System.EventHandler onChanged;
    }

    public interface IIxneviaExtensions : IApiInstance
    {
        /// <summary>
        /// Launch an Extension with the specified id (launch by id).
        /// </summary>
        void launch(string uid, object parameter = null);

        void setInfo(object info);

        void getInfo(string id, JSFunctionDescriptor @callback);

        /// <summary>
        /// Takes a second descriptor, eventsCallback, besides the usual callback; unregisterInfo
        /// takes only the latter.
        /// </summary>
        void registerInfo(string id, JSFunctionDescriptor eventsCallback, JSFunctionDescriptor @callback);

        void unregisterInfo(string id, JSFunctionDescriptor @callback);

            void getRunningState(string id, JSFunctionDescriptor @callback);

        void getManifest(string id, JSFunctionDescriptor @callback);

            void getServiceConsumers(JSFunctionDescriptor<ServiceProvidersDataResult> @callback);

        /// <summary>
        /// current, sharedData and io expose sub-areas; current is itself an IApiInstance and can
        /// resolve further implementations.
        /// </summary>
        IIxneviaCurrentExtension current { get; }

        
        IIxneviaExtensionSharedData sharedData { get; }

        IIxneviaExtensionsIO io { get; }

        
        void relaunch();

            void updateExtension(JSFunctionDescriptor<PerformUpdateResult> @callback);

            void checkForExtensionUpdate(JSFunctionDescriptor<CheckForUpdateResult> @callback);

        event System.EventHandler onAppLaunchTriggered;

        event System.EventHandler onExtensionUpdated;

        void getExtensions(JSFunctionDescriptor @callback);

        event System.EventHandler onAppInstalled;

        event System.EventHandler onAppLoaded;

        event System.EventHandler onAppUninstalled;

        event System.EventHandler onUncaughtException;
    }
}
#pragma warning restore 108,114
