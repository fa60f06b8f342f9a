namespace ODKv2API
{
    /// <summary>
    /// The <b>ixnevia.web.websocket</b> object 
    /// </summary>
    /// See <see cref="IIxneviaODK2"/>
    [OdkObject("ixnevia.web", "websocket")]
    public interface IIxneviaWebSokcet : IIxneviaObject
    {
        /// <summary>
        /// Starts the WebSocket connection (returns an IIxneviaWebSocket object which now attempts to connect)
        /// </summary>
        /// <param name="callback"></param>
        void connect(JSFunctionDescriptor callback);

        /// <summary>
        /// Sends a message via the websocket
        /// </summary>
        /// <param name="message"></param>
        /// <param name="callback"></param>
        void send(string message, JSFunctionDescriptor callback);

        /// <summary>
        /// Closes the WebSocket
        /// </summary>
        void close();

        /// <summary>
        /// Called when receiving a message from the WebSocket server. 
        /// Gets a string containing message
        /// </summary>
        event System.EventHandler onMessage;
        /// <summary>
        /// Called whenever there is an error in the websocket connection.
        /// Gets the Error description string
        /// </summary>
        event System.EventHandler onError;
        /// <summary>
        /// Called when the websocket connection is opened. 
        /// </summary>
        event System.EventHandler onOpen;
        /// <summary>
        /// Called when the websocket connection is closed. 
        /// </summary>
        event System.EventHandler onClosed;
    }
}
