// Stand-in for the server core: the media encoder.
using System;
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Model.MediaInfo;

namespace MediaBrowser.Controller.MediaEncoding
{
    public interface IMediaEncoder
    {
        bool SupportsThrottling { get; }

        bool SupportsFillWallClockDts { get; }

        bool SupportsDiscardCorruptPts { get; }

        bool SupportsTempSegmentWriting { get; }

        bool SupportsSkipList { get; }

        IFfmpegConfiguration FfmpegConfig { get; }

        string EncoderPath { get; }

        string DetectPath { get; }

        /// <summary>Readies the encoder at startup, before the server serves requests.</summary>
        void Init();

        Task<bool> AllowHardwareAcceleration(CancellationToken cancellationToken);

        string GetInputArgument(ReadOnlySpan<char> input, MediaProtocol protocol);

        string GetTimeParameter(long ticks);

        Task<string> EncodeAudio(EncodingJobOptions options, IProgress<double> progress, CancellationToken cancellationToken);

        Task<string> EncodeVideo(EncodingJobOptions options, IProgress<double> progress, CancellationToken cancellationToken);
    }
}
