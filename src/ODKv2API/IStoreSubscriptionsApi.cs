namespace ODKv2API
{
    /// <summary>
    /// The <b>ixnevia.store.subscriptions</b> object 
    /// </summary>
    /// See <see cref="IIxneviaODK2"/>
    public interface IStoreSubscriptionsApi
    {
        /// <summary>
        /// returns the user current subscriptions
        /// </summary>
        /// <param name="callback"></param>
        void getAllSubscriptions(JSFunctionDescriptor callback);

        /// <summary>
        /// startProcessCallback fires when the subscription flow starts, and callback fires when it
        /// ends.
        /// </summary>
        void subscribe(int planId, JSFunctionDescriptor startProcessCallback, JSFunctionDescriptor callback);

        
    }
}
