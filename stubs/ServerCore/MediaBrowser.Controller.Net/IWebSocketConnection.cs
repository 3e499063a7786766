// Stand-in for the server core: one open web socket of a client.
using System.Net.WebSockets;
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Model.Net;

namespace MediaBrowser.Controller.Net
{
    public interface IWebSocketConnection
    {
        WebSocketState State { get; }

        Task SendAsync<T>(WebSocketMessage<T> message, CancellationToken cancellationToken);
    }
}
