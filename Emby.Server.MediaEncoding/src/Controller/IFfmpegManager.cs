using System;
using Emby.Media.Model.DiagnosticsModel;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.Entities;

namespace MediaBrowser.Controller.MediaEncoding
{
    /// <summary>
    /// The server's contract for the ffmpeg tools: their configuration and capabilities. Declared
    /// here, not in the core, because its capabilities are 018's model.
    /// </summary>
    public interface IFfmpegManager
    {
        FfmpegCapabilities FfmpegCapabilities { get; }

        IFfmpegConfiguration FfmpegConfiguration { get; }

        void SetInitialConfiguration();

        IFfmpegRunner CreateFfMpegRunner(string name, string logFilePath);

        IFfmpegRunner CreateFfDetectRunner(string name, string logFilePath);

        bool CanEncodeToAudioCodec(ReadOnlySpan<char> codec);

        bool CanEncodeToSubtitleCodec(ReadOnlySpan<char> codec);

        bool SupportsSubtitleConversionTo(MediaSourceInfo mediaSource, MediaStream mediaStream, ReadOnlySpan<char> toCodec, MediaBrowser.Model.Dlna.EncodingContext context, MediaBrowser.Model.Dlna.SubtitleDeliveryMethod deliveryMethod);
    }
}
