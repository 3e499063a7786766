using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Emby.ProcessRun.Extensions;
using MediaBrowser.Model.Logging;

namespace Emby.ProcessRun.Common
{
    /// <summary>
    /// Talks to a running process through its standard input, and hands the output lines to the
    /// response readers that wait for a reply. One command at a time: the pending completion
    /// source is the lock.
    /// </summary>
    public abstract class InteractiveCommandHandler : ProcessRunExtensionBase
    {
        private readonly object sync = new object();
        private ResponseReader[] readers = Array.Empty<ResponseReader>();
        private TaskCompletionSource<bool> pendingCommand;

        protected InteractiveCommandHandler(ILogger logger)
        {
            Logger = logger;
        }

        protected ILogger Logger { get; }

        /// <summary>
        /// Returns null while another command is pending.
        /// </summary>
        protected TaskCompletionSource<bool> TryCreateTaskCompletionSource()
        {
            var source = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            return Interlocked.CompareExchange(ref pendingCommand, source, null) == null ? source : null;
        }

        protected void TryCompleteTaskCompletionSource()
        {
            Interlocked.Exchange(ref pendingCommand, null)?.TrySetResult(true);
        }

        /// <summary>
        /// False when there is no process input or the write failed.
        /// </summary>
        protected async Task<bool> WriteStringAsync(string text)
        {
            var input = Process?.StandardInput;
            if (input == null)
            {
                return false;
            }

            try
            {
                await input.WriteAsync(text).ConfigureAwait(false);
                await input.FlushAsync().ConfigureAwait(false);
                return true;
            }
            catch (Exception ex)
            {
                Logger.ErrorException("InteractiveCommandHandler: error writing to the process input", ex);
                return false;
            }
        }

        internal void AddReader(ResponseReader reader)
        {
            lock (sync)
            {
                readers = readers.Append(reader).ToArray();
            }
        }

        internal void RemoveReader(ResponseReader reader)
        {
            lock (sync)
            {
                readers = readers.Where(r => r != reader).ToArray();
            }
        }

        public override void OnOutputDataReceived(ReadOnlySpan<char> data)
        {
            foreach (var reader in readers)
            {
                reader.OnOutputDataReceived(data);
            }
        }

        public override void OnErrorDataReceived(ReadOnlySpan<char> data)
        {
            foreach (var reader in readers)
            {
                reader.OnErrorDataReceived(data);
            }
        }

        /// <summary>
        /// No reply can come any more: the waiting readers get false.
        /// </summary>
        public override void OnProcessExit(int exitCode)
        {
            foreach (var reader in readers)
            {
                reader.OnProcessExit();
            }
        }

        protected override void Dispose()
        {
            TryCompleteTaskCompletionSource();
        }
    }
}
