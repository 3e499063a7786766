// Stand-in for the server core: a part that handles web socket messages; the core hands it every message.
using System.Threading.Tasks;

namespace MediaBrowser.Controller.Net
{
    public interface IWebSocketListener
    {
        Task ProcessMessage(WebSocketMessageInfo message);
    }
}
