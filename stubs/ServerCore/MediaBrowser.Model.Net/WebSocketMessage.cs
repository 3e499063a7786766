// Stand-in for the server core: a message sent over a web socket.
namespace MediaBrowser.Model.Net
{
    public class WebSocketMessage<T>
    {
        public string MessageType { get; set; }

        public T Data { get; set; }
    }
}
