// Stand-in for the server core: a client's web socket at /socket. Each text message {"MessageType", "Data"} goes to
// every web socket listener of the parts; listeners send messages back through the connection.
using System;
using System.Linq;
using System.Net.WebSockets;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Controller.Net;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.Net;
using Microsoft.AspNetCore.Http;

namespace MediaBrowser.ServerCore
{
    /// <summary>
    /// Accepts the socket, joins each message's frames, parses the JSON and gives MessageType and
    /// Data (a string as is, other JSON as raw text) to the host's listeners in turn, logging any
    /// that throws; a close message gets a normal closure and ends the loop. A semaphore lets one
    /// send run at a time.
    /// </summary>
    public class WebSocketConnection : IWebSocketConnection
    {
        private readonly WebSocket _socket;
        private readonly SemaphoreSlim _sendLock = new SemaphoreSlim(1, 1);

        private WebSocketConnection(WebSocket socket)
        {
            _socket = socket;
        }

        public WebSocketState State => _socket.State;

        public async Task SendAsync<T>(WebSocketMessage<T> message, CancellationToken cancellationToken)
        {
            var bytes = System.Text.Json.JsonSerializer.SerializeToUtf8Bytes(message, JsonSerializer.Options);
            await _sendLock.WaitAsync(cancellationToken).ConfigureAwait(false);
            try
            {
                await _socket.SendAsync(bytes, WebSocketMessageType.Text, true, cancellationToken).ConfigureAwait(false);
            }
            finally
            {
                _sendLock.Release();
            }
        }

        public static async Task RunAsync(HttpContext context, ServerHost host, ILogger logger)
        {
            using var socket = await context.WebSockets.AcceptWebSocketAsync().ConfigureAwait(false);
            var connection = new WebSocketConnection(socket);
            var listeners = host.GetExports<IWebSocketListener>().ToList();
            var buffer = new byte[64 * 1024];
            while (socket.State == WebSocketState.Open)
            {
                var text = new StringBuilder();
                WebSocketReceiveResult received;
                do
                {
                    received = await socket.ReceiveAsync(buffer, context.RequestAborted).ConfigureAwait(false);
                    text.Append(Encoding.UTF8.GetString(buffer, 0, received.Count));
                }
                while (!received.EndOfMessage);

                if (received.MessageType == WebSocketMessageType.Close)
                {
                    await socket.CloseAsync(WebSocketCloseStatus.NormalClosure, null, CancellationToken.None).ConfigureAwait(false);
                    break;
                }

                using var document = JsonDocument.Parse(text.ToString());
                var root = document.RootElement;
                var message = new WebSocketMessageInfo
                {
                    MessageType = root.TryGetProperty("MessageType", out var type) ? type.GetString() : null,
                    Data = root.TryGetProperty("Data", out var data) ? (data.ValueKind == JsonValueKind.String ? data.GetString() : data.GetRawText()) : null,
                    Connection = connection
                };
                foreach (var listener in listeners)
                {
                    try
                    {
                        await listener.ProcessMessage(message).ConfigureAwait(false);
                    }
                    catch (Exception ex)
                    {
                        logger.ErrorException("Error in web socket listener {0}", ex, listener.GetType().Name);
                    }
                }
            }
        }
    }
}
