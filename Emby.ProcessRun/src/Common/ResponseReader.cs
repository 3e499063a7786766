using System;
using System.Threading;
using System.Threading.Tasks;

namespace Emby.ProcessRun.Common
{
    /// <summary>
    /// Waits for a text in the process output (standard output, standard error, or either; null
    /// watches no stream). Create it before sending the command, so that a quick reply is not missed.
    /// </summary>
    public class ResponseReader : IDisposable
    {
        private readonly InteractiveCommandHandler handler;
        private readonly string outputResponse;
        private readonly string errorResponse;
        private readonly TaskCompletionSource<bool> received = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);

        public ResponseReader(InteractiveCommandHandler handler, string outputResponse, string errorResponse)
        {
            this.handler = handler;
            this.outputResponse = outputResponse;
            this.errorResponse = errorResponse;
            handler.AddReader(this);
        }

        /// <summary>
        /// True when the text came within the time; false on timeout or process exit.
        /// </summary>
        public async Task<bool> WaitForResponse(int timeoutMs, CancellationToken cancellationToken)
        {
            try
            {
                return await received.Task.WaitAsync(TimeSpan.FromMilliseconds(timeoutMs), cancellationToken).ConfigureAwait(false);
            }
            catch (TimeoutException)
            {
                return false;
            }
        }

        internal virtual void OnOutputDataReceived(ReadOnlySpan<char> data)
        {
            Check(data, outputResponse);
        }

        internal virtual void OnErrorDataReceived(ReadOnlySpan<char> data)
        {
            Check(data, errorResponse);
        }

        internal void OnProcessExit()
        {
            received.TrySetResult(false);
        }

        public void Dispose()
        {
            handler.RemoveReader(this);
        }

        private void Check(ReadOnlySpan<char> data, string response)
        {
            if (response != null && data.Contains(response.AsSpan(), StringComparison.Ordinal))
            {
                received.TrySetResult(true);
            }
        }
    }
}
