using Ixnevia.ODK.Common.ODKv2API;

namespace ODKv2API
{
    /// <summary>
    /// The <b>ixnevia.games</b> object 
    /// </summary>
    /// See <see cref="IIxneviaODK2"/>
    public interface IIxneviaTrackedGames
    {
        /// <summary>
        /// The specified callback function (callback) is invoked with an indication whether Ixnevia is running a game, in which case the relevant game's class info is used.
        /// The specified callback function (callback) is invoked with either "null", in which case Ixnevia is not running a game, or an object with a gameInfo property.
        /// The gameInfo property, when not null, contains a json string with the game's OriginalGameClassInfo info. The callback also receives a second (non-mandatory) argument with a success or error status  
        /// </summary>
        /// <param name="callback"></param>
        void getRunningGameInfo(JSFunctionDescriptor<GameInfoResult> callback);

        /// <summary>
        /// Unlike getRunningGameInfo, reports every running tracked game rather than a single one.
        /// </summary>
        void getAnyRunningGamesInfo(JSFunctionDescriptor<AllGameInfosResult> callback);



        /// <summary>
        /// Raised when a tracked game's process exits.
        /// </summary>
        event System.EventHandler onTerminated;
        /// <summary>
        /// Raised when an executable runs that is detected but not supported.
        /// </summary>
        event System.EventHandler onUnsupportedExecuted;
        /// <summary>
        /// Raised when a tracked game starts.
        /// </summary>
        event System.EventHandler onGameLaunched;
    }
}
