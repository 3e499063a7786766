// Stand-in for the server core: base of the web socket listeners: a client sends "<Name>Start" with "initialDelayMs,intervalMs,params..." and "<Name>Stop".
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.Net;

namespace MediaBrowser.Controller.Net
{
    public abstract class BasePeriodicWebSocketListener<TReturnDataType, TStateType> : IWebSocketListener, IDisposable
        where TStateType : WebSocketListenerState, new()
        where TReturnDataType : class
    {
        protected readonly List<Tuple<IWebSocketConnection, CancellationTokenSource, TStateType>> ActiveConnections =
            new List<Tuple<IWebSocketConnection, CancellationTokenSource, TStateType>>();

        protected readonly ILogger Logger;

        protected BasePeriodicWebSocketListener(ILogger logger)
        {
            Logger = logger;
        }

        protected abstract string Name { get; }

        protected virtual bool SendOnInitialConnection => false;

        protected abstract Task<TReturnDataType> GetDataToSend(IWebSocketConnection connection, TStateType state, CancellationToken cancellationToken);

        /// <summary>Gets the parameters that follow the delay and the interval.</summary>
        protected virtual void ParseMessageParams(string[] values, TStateType state)
        {
        }

        public Task ProcessMessage(WebSocketMessageInfo message)
        {
            if (string.Equals(message.MessageType, Name + "Start", StringComparison.OrdinalIgnoreCase))
            {
                return Start(message);
            }

            if (string.Equals(message.MessageType, Name + "Stop", StringComparison.OrdinalIgnoreCase))
            {
                Stop(message.Connection);
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// This stub reads IntervalMs but never sends on a timer. Data goes out once at most, right
        /// after Start, and only when SendOnInitialConnection is true and GetDataToSend returns
        /// something other than null. In the server core, the listener keeps sending data to each
        /// active connection at the requested interval until the connection is stopped.
        /// </summary>
        private async Task Start(WebSocketMessageInfo message)
        {
            var values = (message.Data ?? string.Empty).Split(',');
            var state = new TStateType();
            if (values.Length > 0 && long.TryParse(values[0], out var delay))
            {
                state.InitialDelayMs = delay;
            }

            if (values.Length > 1 && long.TryParse(values[1], out var interval))
            {
                state.IntervalMs = interval;
            }

            ParseMessageParams(values.Skip(2).ToArray(), state);

            var connection = new Tuple<IWebSocketConnection, CancellationTokenSource, TStateType>(message.Connection, new CancellationTokenSource(), state);
            Stop(message.Connection);
            lock (ActiveConnections)
            {
                ActiveConnections.Add(connection);
            }

            if (SendOnInitialConnection)
            {
                var data = await GetDataToSend(connection.Item1, state, connection.Item2.Token).ConfigureAwait(false);
                if (data != null)
                {
                    await SendData(connection, data).ConfigureAwait(false);
                }
            }
        }

        private void Stop(IWebSocketConnection connection)
        {
            lock (ActiveConnections)
            {
                foreach (var item in ActiveConnections.Where(i => i.Item1 == connection).ToList())
                {
                    item.Item2.Cancel();
                    ActiveConnections.Remove(item);
                }
            }
        }

        protected async Task SendData(Tuple<IWebSocketConnection, CancellationTokenSource, TStateType> connection, TReturnDataType data)
        {
            try
            {
                connection.Item3.DateLastSendUtc = DateTimeOffset.UtcNow;
                await connection.Item1.SendAsync(new WebSocketMessage<TReturnDataType> { MessageType = Name, Data = data }, connection.Item2.Token).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                Logger.ErrorException("Error sending web socket message {0}", ex, Name);
                Stop(connection.Item1);
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool dispose)
        {
            lock (ActiveConnections)
            {
                foreach (var item in ActiveConnections)
                {
                    item.Item2.Cancel();
                }

                ActiveConnections.Clear();
            }
        }
    }
}
