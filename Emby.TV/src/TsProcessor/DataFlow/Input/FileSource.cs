/*
 * Feeds a file into the tuner pipeline as a PipeReader. OpenInput opens the stream and wraps it in
 * a reader sized by the buffer and minimum read settings. Dispose or Complete releases the stream
 * and drops the reader. OpenInput must run before PipelineReader or Stream is used, since both
 * stay null until then. Subclasses change only how the stream is opened.
 */
using System.IO;
using System.IO.Pipelines;
using System.Threading.Tasks;
using Emby.TV.Model.Providers.Tuners.Interfaces;
using Emby.TV.TsProcessor.DataFlow;

namespace Emby.TV.TsProcessor.DataFlow.Input
{
    public class FileSource : ITunerStreamSource
    {
        public const int DefaultBufferSize = 1048576;
        public const int DefaultMinimumReadSize = 262144;

        private readonly string sourceFileName;
        private readonly int bufferSize;
        private readonly int minimumReadSize;
        private Stream stream;

        public FileSource(string fileName, int bufferSize = DefaultBufferSize, int minimumReadSize = DefaultMinimumReadSize)
        {
            sourceFileName = fileName;
            this.bufferSize = bufferSize;
            this.minimumReadSize = minimumReadSize;
            PickFirstProgram = false;
        }

        public PipeReader PipelineReader { get; private set; }

        /// <summary>
        /// The number of 188-byte packets that fit in one buffer plus one minimum read; with the
        /// defaults (1048576 + 262144) / 188 = 6971 after integer division.
        /// </summary>
        public int RecommendedBatchSize => (bufferSize + minimumReadSize) / 188;

        public Stream Stream => stream;

        public bool PickFirstProgram { get; }

        public Task Completion => Task.CompletedTask;

        /// <summary>
        /// Not async, so a failure to open the file throws straight to the caller; a successful
        /// open always reports true.
        /// </summary>
        public Task<bool> OpenInput()
        {
            stream = OpenStreamCore(sourceFileName);
            PipelineReader = PipeReader.Create(stream, new StreamPipeReaderOptions(null, bufferSize, minimumReadSize));
            return Task.FromResult(true);
        }

        public void Dispose()
        {
            stream?.Dispose();
            stream = null;
            PipelineReader = null;
        }

        public void Complete()
        {
            Dispose();
        }

        protected virtual Stream OpenStreamCore(string fileName)
        {
            return System.IO.File.OpenRead(fileName);
        }
    }
}
