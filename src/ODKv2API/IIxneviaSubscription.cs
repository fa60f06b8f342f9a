/*
 * Exposes subscription plan queries, each answering through a typed callback, plus an event raised
 * when the user's subscriptions change.
 */
namespace ODKv2API
{
    /// <summary>
    /// The <b>ixnevia.profile.subscriptions</b> object 
    /// </summary>
    /// See <see cref="IIxneviaODK2"/>
    public interface IIxneviaSubscription
    {
        void getActivePlans(JSFunctionDescriptor<ActivePlansResult> callback);

        void getDetailedActivePlans(JSFunctionDescriptor<DetailedActivePlansResult> callback);

        /// <summary>
        /// Overload that also takes a SubscriptionState along with the callback.
        /// </summary>
        void getDetailedActivePlans(SubscriptionState state, JSFunctionDescriptor<DetailedActivePlansResult> callback);

        event System.EventHandler onSubscriptionChanged;
    }
}
