// Stand-in for the server core: stream copy helpers.
using System;
using System.IO;
using System.IO.Pipelines;
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Model.IO;

namespace MediaBrowser.ServerCore
{
    public class StreamHelper : IStreamHelper
    {
        /// <summary>The pause after a read that found nothing, before the next try.</summary>
        private const int EmptyReadDelayMs = 100;

        /// <summary>Reads until emptyReadLimit reads in a row find nothing (the end of what a growing file holds now).</summary>
        public async Task CopyToAsync(Stream source, PipeWriter destination, int bufferSize, int emptyReadLimit, CancellationToken cancellationToken)
        {
            for (var emptyReads = 0; emptyReads < emptyReadLimit;)
            {
                var read = await source.ReadAsync(destination.GetMemory(bufferSize), cancellationToken).ConfigureAwait(false);
                if (read == 0)
                {
                    emptyReads++;
                    await Task.Delay(EmptyReadDelayMs, cancellationToken).ConfigureAwait(false);
                    continue;
                }

                emptyReads = 0;
                destination.Advance(read);
                await destination.FlushAsync(cancellationToken).ConfigureAwait(false);
            }
        }

        public async Task CopyToAsync(Stream source, PipeWriter destination, int bufferSize, Action<long> onBytesRead = null, CancellationToken cancellationToken = default)
        {
            while (true)
            {
                var read = await source.ReadAsync(destination.GetMemory(bufferSize), cancellationToken).ConfigureAwait(false);
                if (read == 0)
                {
                    return;
                }

                destination.Advance(read);
                onBytesRead?.Invoke(read);
                var result = await destination.FlushAsync(cancellationToken).ConfigureAwait(false);
                if (result.IsCompleted)
                {
                    return;
                }
            }
        }
    }
}
