/*
 * Exposes the base class's pipe writer so callers push tuner data into it directly, and reports
 * the input as opened at once.
 */
using System;
using System.IO.Pipelines;
using System.Threading.Tasks;
using Emby.TV.TsProcessor.DataFlow.Input;

namespace Emby.LiveTV.TunerHosts
{
    public class PipeWriterSource : TunerStreamSourceBase, IDisposable
    {
        private const int DefaultBufferSize = 128 * 1024;  // 128 KB
        private const int DefaultMinimumReadSize = 32 * 1024; // 32 KB

        public PipeWriterSource(int bufferSize = DefaultBufferSize, 
            int minimumReadSize = DefaultMinimumReadSize) : base(bufferSize, minimumReadSize)
        {
        }

        public PipeWriter PipelineWriter => PipeLineWriter;

        public override bool PickFirstProgram => true;

        public override Task<bool> OpenInput()
        {
            // Nothing to open here: data arrives only through PipelineWriter, so the task
            // completes immediately with true.
            return Task.FromResult(true);
        }
    }
}
