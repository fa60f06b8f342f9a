using IxneVia.BL.Interfaces.Enums;

namespace ODKv2API
{
    /// <summary>
    /// The <b>ixnevia.store.gamesSettings</b> object 
    /// </summary>
    /// See <see cref="IIxneviaODK2"/>
    public interface IStoreGamesSettingsApi
    {
        /// <summary>
        /// Occurs when the OverlayEnabled, or AppAutoLaunch, or FPSEnabled, or FPSLocation of any game has been modified
        /// </summary>
        event System.EventHandler onGameSettingsModified;

        /// <summary>
        /// Gets the list of all the known games along with their action settings
        /// </summary>
        /// <param name="callback">Called after the process completes. Will contain the relevant json.</param>
        void getAll(JSFunctionDescriptor callback);

        /// <summary>
        /// Gets information for the known game with the specified gameClassId (or null if unknown)
        /// </summary>
        /// <param name="gameClassId">The id of the game to get. Can be received from `ixnevia.store.Games.getMyGames()`</param>
        /// <param name="callback">Called after the process completes. Will contain the relevant json.</param>
        void getGame(int gameClassId, JSFunctionDescriptor callback);


        /// <summary>
        /// gets an OD3 hotkey bindings 
        /// </summary>
        /// <param name="featureId">The featureId to retreive hotkey(s) for in the json object. Can be received from `Game OD3 manifest file`</param>
        /// <param name="callback">Called after the process completes. Will contain the relevant json object.</param>
        void getHotkey(string featureId, JSFunctionDescriptor callback);

        /// <summary>
        /// Changes the game's overlayEnabled parameter
        /// </summary>
        /// <param name="gameClassId">The appuid to set in the json object. Can be received from `ixnevia.store.Games.getMyGames()`</param>
        /// <param name="enabled">The overlayEnabled value to set in the json object</param>
        void setOverlay(int gameClassId, bool enabled);

        /// <summary>
        /// Changes the game's appAutoLaunch array's entry by finding it according to the provided uid
        /// </summary>
        /// <param name="gameClassId">The appuid to set in the json object. Can be received from `ixnevia.store.Games.getMyGames()`</param>
        /// <param name="extensionId">The appuid of the app to set in the AppAutolaunch array. Can be received from `ixnevia.manifest`</param>
        /// <param name="enabled">The enabled value of the matching AppAutolaunch item in the json object</param>
        void setAppAutoLaunch(int gameClassId, string extensionId, bool enabled, JSFunctionDescriptor callback);

        /// <summary>
        /// Changes the game's FPSEnabled parameter
        /// </summary>
        /// <param name="gameClassId">The appuid to set in the json object. Can be received from `ixnevia.store.Games.getMyGames()`</param>
        /// <param name="enabled">The FPSEnabled value to set in the json object</param>
        void setFPSEnabled(int gameClassId, bool enabled);

        /// <summary>
        /// Changes the game's FPSLocation parameter
        /// </summary>
        /// <param name="gameClassId">The appuid to set in the json object. Can be received from `ixnevia.store.Games.getMyGames()`</param>
        /// <param name="location">The FPSLocation value to set in the json object</param>
        void setFPSLocation(int gameClassId, eIndicationPosition location);
    }
}
