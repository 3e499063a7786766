/*
 * Supplies VideoToolbox hardware codecs on macOS, filtered by what the installed ffmpeg build
 * supports. IsApplicable gates the provider by operating system. GetCodecList takes the fixed
 * candidates from GetAllCodecs and keeps each decoder whose FrameworkCodec is in ffmpeg's decoder
 * table and each encoder whose FrameworkCodec is in its encoder table. Decoders come before
 * encoders in the result. The work runs synchronously and is wrapped in a completed task.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Emby.Media.Model.DiagnosticsModel;
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;
using MediaBrowser.Controller.Codecs;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.System;
using OperatingSystem = MediaBrowser.Model.System.OperatingSystem;

namespace Emby.Server.MediaEncoding.Codecs.Implementations.VideoToolbox;

public sealed class VideoToolboxProvider : ICodecProvider
{
    private readonly ILogger logger;
    private readonly IEnvironmentInfo environmentInfo;
    private readonly IFfmpegManager ffmpegManager;

    public VideoToolboxProvider(ILogManager logManager, IEnvironmentInfo environmentInfo, IFfmpegManager ffmpegManager)
    {
        logger = logManager.GetLogger("VideoToolboxProvider");
        this.environmentInfo = environmentInfo;
        this.ffmpegManager = ffmpegManager;
    }

    /// <summary>
    /// Every operating system other than OSX yields false, so the provider is skipped there.
    /// </summary>
    public bool IsApplicable()
    {
        // At present, only Mac has VideoToolbox codecs.
        return environmentInfo.OperatingSystem switch
        {
            OperatingSystem.OSX => true,
            _ => false
        };
    }

    public Task<List<ICodecBase>> GetCodecList()
    {
        logger.Debug("Start GetCodecList()");

        IList<CodecBase> allCodecs = GetAllCodecs();
        List<ICodecBase> codecs = new();
        FfmpegCapabilities capabilities = ffmpegManager.FfmpegCapabilities;

        // Filtering relies on each candidate's own Direction; a candidate that reports neither
        // decoder nor encoder is never returned.
        foreach (CodecBase codec in allCodecs.Where(e => e.Direction == CodecDirections.Decoder))
        {
            if (capabilities.VideoDecoders.ContainsKey(codec.FrameworkCodec))
            {
                codecs.Add(codec);
            }
        }

        foreach (CodecBase codec in allCodecs.Where(e => e.Direction == CodecDirections.Encoder))
        {
            if (capabilities.VideoEncoders.ContainsKey(codec.FrameworkCodec))
            {
                codecs.Add(codec);
            }
        }

        logger.Debug("End GetCodecList()");
        return Task.FromResult(codecs);
    }

    /// <summary>
    /// Lists four decoders and one H.264 encoder, all newly built on each call. The order here sets
    /// the order within each direction group of the result.
    /// </summary>
    private IList<CodecBase> GetAllCodecs()
    {
        return new List<CodecBase>
        {
            //VideoDecoders
            new VideoDecoderH264VideoToolbox(),
            new VideoDecoderHevcVideoToolbox(),
            new VideoDecoderMpeg2VideoToolbox(),
            new VideoDecoderMpeg4VideoToolbox(),

            new VideoEncoderH264VideoToolbox(),
        };
    }
}
