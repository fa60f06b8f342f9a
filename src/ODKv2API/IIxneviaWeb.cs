using Ixnevia.ODK.Common.Attributes;
using IxneVia.BL.Interfaces.ODKv2;

namespace ODKv2API
{
    /// <summary>
    /// The <b>ixnevia.web</b> object 
    /// </summary>
    /// See <see cref="IIxneviaODK2"/>
    public interface IIxneviaWeb
    {
        /// <summary>
        /// Creates a local web server and invokes the "callback" argument with a IxneviaWebServer object as the result when the server is created
        /// </summary>
        /// <param name="port"></param>
        /// <param name="callback"></param>
        [SyncMethod]
        [RequiredPermissions(Permissions.LISTEN_NETWORK)]
        void createServer(int port, JSFunctionDescriptor callback);

        /// <summary>
        /// Creates a web web-socket and invokes the "callback" argument with a IxneviaWebSocket object as the result when the socket is created
        /// </summary>
        /// <param name="connectionParams"></param>
        /// <param name="callback"></param>
        [SyncMethod]
        void createWebSocket(WebSocketConnectionParams connectionParams, JSFunctionDescriptor callback);

        /// <summary>
        /// Sends HTTP request to url
        /// </summary>
        /// <param name="url"></param>
        /// <param name="method"></param>
        /// <param name="headers"></param>
        /// <param name="data"></param>
        /// <param name="callback">
        /// Returns the network fetch response raw data in case it's binary (e.g. image or file), otherwise return the network fetch response string
        ///  </param>
        [SyncMethod]
        [RequiredPermissions(Permissions.NETWORK_USAGE)]
        void sendHttpRequest(string url, HttpRequestMethods method, FetchHeader[] headers, string data, JSFunctionDescriptor callback);

        /// <summary>
        /// Creates a web-socket server
        /// </summary>
        /// <param name="options"></param>
        [SyncMethod]
        [RequiredPermissions(Permissions.LISTEN_NETWORK)]
        void createWebSocketServer(CreateWebSocketServerOptions options = null);
    }
}
