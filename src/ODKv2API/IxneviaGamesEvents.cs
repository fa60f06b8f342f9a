using System;

namespace ODKv2API;



/// <summary>
/// Consumer side of game events; the provider property returns the producer side declared below.
/// </summary>
public interface IIxneviaGameEvents : IApiInstance
{
    /// <summary>
    /// Get the events provider for this game event delegator.
    /// </summary>
    IIxneviaGameEventsProvider provider { get; }

    /// <summary>
    /// Use this method to specify to which features the caller plugin/process would like to subscribe to.
    /// For example {"features": ["kill", "death"]}
    /// 
    /// Can be called more than once, all consequtive calls will append to the previous as a union of features to subscribe to.
    /// </summary>
    void setRequiredFeatures(string[] features, JSFunctionDescriptor callback);

    /// <summary>
    /// This method gets the gep information from all the game event providers (plugin and GEP extensions).
    /// 
    /// The result will also contain - lastSeenDataTimeMap which contains per feature the last time it was seen. May also be null.
    /// </summary>
    void getInfo(JSFunctionDescriptor callback);

    event EventHandler onError;
    event EventHandler onConnected;
    event EventHandler onInfoUpdates;
    /// <summary>
    /// A separate event from onInfoUpdates, so a handler attached to one does not receive the
    /// other.
    /// </summary>
    event EventHandler onInfoUpdates2;
    event EventHandler onNewEvents;
}

/// <summary>
/// Producer side. triggerEvent's data defaults to null, matching the no-data scenarios in its
/// summary.
/// </summary>
public interface IIxneviaGameEventsProvider : IApiInstance
{
    /// <summary>
    /// This method is used to trigger a game event.
    /// Each extension or plugin should call this method to push a new event to the ixnevia service.
    /// The info object must contain at least 2 properties:
    /// 
    /// feature - a string consist of what info type does this event belongs to.
    /// feature.name - a string that represents the name of the event.
    /// 
    /// For example, we'll receive a new event when my kills count increases.
    /// Here are few scenarios for that event:
    ///	    Event name - 'kill', event feature - 'kill' (no data).
    ///	    Event name - 'kill', event feature - 'kill_count', event data - 2      
    ///     Event name - 'kill', event feature - 'kill_json', event data - {"from_start": 1, "last_5_sec": 2}
    /// 
    /// for example, we'll receive a new event when someone kills me.
    /// here are few scenarios for that event:
    ///   Event name - 'death', event feature - 'death' (no data).
    ///   Event name - 'death', event feature - 'death_count', event data - 1
    /// </summary>
    void triggerEvent(string feature, string name, object data = null);
    /// <summary>
    /// This method sets the information that should be readable by GetInfo in case for example an ODK app is used live.
    /// </summary>
    void updateInfo(OdkV2GameEventsInfo info);

    /// <summary>
    /// This method is used to specify to which features the caller plugin/process would like to subscribe to.
    /// </summary>
    void setSupportedFeatures(string[] features, JSFunctionDescriptor callback);

    /// <summary>
    /// Use this method to determine if a game events consumer has specified what feature it requires from the caller extension or plugin.
    /// If specific features are of interest the options should be filled with the features array.
    /// </summary>
    void hasRequestedGameEventsConsumer(RequestedGameEventOptions options, JSFunctionDescriptor<HasRequestedGameEventsResult> callback);

    /// <summary>
    /// Use this method to determine if a game events consumer has specified what feature it requires from the caller extension or plugin.
    /// All features are considererd of interest.
    /// </summary>
    void hasRequestedGameEventsConsumer(JSFunctionDescriptor<HasRequestedGameEventsResult> callback);

    /// <summary>
    /// Named for the required feature set that consumers build with setRequiredFeatures; those
    /// calls widen the set as a union rather than replace it.
    /// </summary>
    event EventHandler onRequiredFeaturesChanged;
}
