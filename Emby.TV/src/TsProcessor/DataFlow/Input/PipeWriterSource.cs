/*
 * Supplies pipeline input through an in-memory Pipe: a producer writes to PipeLineWriter and the
 * pipeline reads from PipeLineReader. The pipe exists only between OpenInput and a successful
 * CloseInput, so both properties return null outside that window.
 */
#pragma warning disable CS1591

using System.IO.Pipelines;
using System.Threading.Tasks;

namespace Emby.TV.TsProcessor.DataFlow.Input
{
    public class PipeWriterSource : IPipelineSource
    {
        private const int DefaultBufferSize = 128 * 1024;
        private const int DefaultMinimumReadSize = 32 * 1024;

        private readonly int bufferSize;
        private readonly int minimumReadSize;

        private Pipe? pipe;

        public PipeWriterSource(int bufferSize = DefaultBufferSize, int minimumReadSize = DefaultMinimumReadSize)
        {
            this.bufferSize = bufferSize;
            this.minimumReadSize = minimumReadSize;
        }

        public PipeReader? PipeLineReader => pipe?.Reader;

        public PipeWriter? PipeLineWriter => pipe?.Writer;

        /// <summary>
        /// This is the number of 188-byte packets that fit in the buffer plus the minimum read
        /// size; with the defaults, (131072 + 32768) / 188 = 871, and integer division drops the
        /// remainder.
        /// </summary>
        public int RecommendedBatchSize => (bufferSize + minimumReadSize) / 188;

        public int BufferSize => bufferSize;

        public Task OpenInput()
        {
            // Each call builds a fresh pipe whose segment size comes from minimumReadSize.
            // Continuations do not run on a captured synchronization context.
            pipe = new Pipe(new PipeOptions(minimumSegmentSize: minimumReadSize, useSynchronizationContext: false));
            return Task.CompletedTask;
        }

        public void CloseInput()
        {
            var currentPipe = pipe;
            if (currentPipe != null)
            {
                try
                {
                    // Cancelling the pending flush first releases a writer blocked on
                    // back-pressure; Complete then signals end of data to the reader.
                    currentPipe.Writer.CancelPendingFlush();
                    currentPipe.Writer.Complete();
                }
                catch
                {
                    // likely already closed or completed
                }

                try
                {
                    currentPipe.Reader.CancelPendingRead();
                    currentPipe.Reader.Complete();
                }
                catch
                {
                    // likely already closed or completed
                }

                try
                {
                    currentPipe.Reset();
                    // The field is cleared only after Reset succeeds, so if Reset throws, the old
                    // pipe stays reachable.
                    pipe = null;
                }
                catch
                {
                    // ignore exception while resetting - it's( likely fine
                }
            }
        }

        public void Dispose()
        {
            CloseInput();
        }
    }
}
