namespace ODKv2API
{
    /// <summary>
    /// The <b>ixnevia.web.webserver</b> object 
    /// </summary>
    /// See <see cref="IIxneviaODK2"/>
    [OdkObject("ixnevia.web", "webserver")]
    public interface IIxneviaWebServer : IIxneviaObject
    {
        /// <summary>
        /// Starts the web server (still returns an IIxneviaWebServer object which now listens to requests)
        /// </summary>
        /// <param name="callback"></param>
        void listen(JSFunctionDescriptor callback);

        /// <summary>
        /// Closes the web server
        /// </summary>
        void close();

        /// <summary>
        /// Event onRequest/onError
        /// </summary>
        event System.EventHandler onRequest;
    }
}
