namespace ODKv2API
{
    /// <summary>
    /// The <b>ixnevia.store.games</b> object 
    /// </summary>
    /// See <see cref="IIxneviaODK2"/>
    public interface IStoreGamesApi
    {
        /// <summary>
        /// Raised when a game entry is added or changed, for example after scanForGames.
        /// </summary>
        event System.EventHandler onGameAddedOrUpdated;
        /// <summary>
        /// Raised when data for the running game changes.
        /// </summary>
        event System.EventHandler onRunningGameDataUpdated;
        /// <summary>
        /// Notifies the caller with all of the game framework entities that are currently known to Ixnevia
        /// </summary>
        /// <param name="callback"></param>
        void getMyGames(JSFunctionDescriptor callback);

        /// <summary>
        /// Triggers the client to scan for all installed games (and add or update them as needed)
        /// </summary>
        /// <param name="callback"></param>
        void scanForGames(JSFunctionDescriptor callback);

        /// <summary>
        /// Cancel the scan for games if we had already started scanning
        /// </summary>
        void cancelScanForGames();

        /// <summary>
        /// Launch Game by Id
        /// </summary>
        /// <param name="gameClassId"></param>
        /// <param name="callback"></param>
        void launchGame(int gameClassId, JSFunctionDescriptor callback);

        /// <summary>
        /// Notifies the requestor about the game which is currently active (or null in case none is active)
        /// </summary>
        /// <param name="callback"></param>
        void getCurrentlyPlayedGame(JSFunctionDescriptor callback);

        /// <summary>
        /// Triggers the client to open the game selector window
        /// </summary>
        void manuallyAddGame();

        /// <summary>
        /// indicates whether we have finished determining if any scanned games are actually installed, or discarding them
        /// </summary>
        bool scannedGamesDetected { get; set; }
    }
}
