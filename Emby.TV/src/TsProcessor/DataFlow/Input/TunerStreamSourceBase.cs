/*
 * Base for tuner inputs that pass received bytes to the packetizer through a Pipe: subclasses
 * write through PipeLineWriter and the consumer reads PipelineReader. Completing the source
 * completes both pipe ends and drops the pipe, after which both properties return null.
 */
using System.IO.Pipelines;
using System.Threading.Tasks;

using Emby.TV.TsProcessor.Common.AsyncCompletion;
using Emby.TV.Model.Providers.Tuners.Interfaces;


namespace Emby.TV.TsProcessor.DataFlow.Input
{
    public abstract class TunerStreamSourceBase : AsyncCompletionBase, ITunerStreamSource
    {
        private readonly int bufferSize;
        private readonly int minimumReadSize;
        private Pipe? pipe;


        protected TunerStreamSourceBase(int bufferSize, int minimumReadSize)
        {
            this.bufferSize = bufferSize;
            this.minimumReadSize = minimumReadSize;

            // minimumReadSize becomes the pipe's minimum segment size, and pipe continuations do
            // not use the synchronization context.
            this.pipe = new Pipe(new PipeOptions(minimumSegmentSize: this.minimumReadSize, useSynchronizationContext: false));
        }

        public abstract bool PickFirstProgram { get; }

        public PipeReader? PipelineReader => pipe?.Reader;

        /// <summary>
        /// Packets expected per read. With the UDP receiver's sizes and 188-byte packets this is
        /// (198,528 + 24,816) / 188 = 1,188.
        /// </summary>
        public int RecommendedBatchSize => (this.bufferSize + this.minimumReadSize) / Constants.PacketSize;

        protected PipeWriter? PipeLineWriter => pipe?.Writer;

        protected override Task CompleteAsyncCore()
        {
            Pipe? closingPipe = pipe;

            if (closingPipe != null)
            {
                try
                {
                    // Errors from either end are ignored, so completion always goes on to release
                    // the pipe.
                    closingPipe.Writer.Complete();
                }
                catch (System.Exception)
                {
                }

                try
                {
                    closingPipe.Reader.Complete();
                }
                catch (System.Exception)
                {
                }

                try
                {
                    pipe = null;
                }
                catch
                {
                }
            }

            return Task.CompletedTask;
        }

        public abstract Task<bool> OpenInput();
    }
}
