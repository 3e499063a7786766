/*
 * Snapshots part of an EncodingJobInfo and restores it on dispose, so that a using block can
 * change those settings temporarily. The constructor records both hardware-disable flags, the
 * configured video decoder and encoder, and the transcode log's lock flag, and then marks the log
 * locked. Dispose writes every recorded value back. A null state makes both steps do nothing.
 */
using Emby.Server.MediaEncoding.Codecs.Common.Types;

namespace Emby.Server.MediaEncoding.Encoder
{
    public sealed class StreamStateLock : System.IDisposable
    {
        private readonly EncodingJobInfo state;
        private readonly bool lockState;

        private readonly bool disableHardwareDecoding;
        private readonly bool disableHardwareEncoding;
        private readonly ConfiguredVideoDecoder videoDecoder;
        private readonly ConfiguredVideoEncoder videoEncoder;

        public StreamStateLock(EncodingJobInfo state)
        {
            if (state is not null)
            {
                this.state = state;

                this.disableHardwareDecoding = state.DisableHardwareDecoding;
                this.disableHardwareEncoding = state.DisableHardwareEncoding;
                this.videoDecoder = state.VideoDecoder;
                this.videoEncoder = state.VideoEncoder;

                this.lockState = this.state.TranscodeLog.IsLocked;
                this.state.TranscodeLog.IsLocked = true;
            }
        }

        public void Dispose()
        {
            if (this.state is not null)
            {
                // The earlier lock value is restored rather than false, so nested locks unwind
                // correctly: an inner lock sees true and puts back true.
                this.state.TranscodeLog.IsLocked = this.lockState;

                this.state.DisableHardwareDecoding = this.disableHardwareDecoding;
                this.state.DisableHardwareEncoding = this.disableHardwareEncoding;
                this.state.VideoDecoder = this.videoDecoder;
                this.state.VideoEncoder = this.videoEncoder;
            }
        }
    }
}
