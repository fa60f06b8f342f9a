using ODKv2API;
using System;


namespace Ixnevia.ODK.Common.ODKv2API
{
    /// <summary>
    /// The attribute maps this interface to the websocketserver object under ixnevia.web.
    /// </summary>
    [OdkObject("ixnevia.web", "websocketserver")]
    public interface IIxneviaWebSocketServer
    {
        void open(JSFunctionDescriptor callback);
        void send(string message, JSFunctionDescriptor callback);
        /// <summary>
        /// close takes no callback; completion is reported through onClosed.
        /// </summary>
        void close();

        event EventHandler onMessage;
        event EventHandler onClientConnected;
        event EventHandler onClientDisconnected;
        event EventHandler onClosed;
    }
}
