// Stand-in for the server core: a message that a client sent over its web socket.
namespace MediaBrowser.Controller.Net
{
    public class WebSocketMessageInfo
    {
        public string MessageType { get; set; }

        public string Data { get; set; }

        public IWebSocketConnection Connection { get; set; }
    }
}
