/*
 * Offers the server's built-in software video codecs to the codec registry, keeping only those the
 * installed ffmpeg build reports. GetCodecList first logs every candidate through PrintList. It
 * then builds a fresh candidate list from GetAllSoftwareCodecs and checks each codec by its
 * FrameworkCodec: decoder-direction codecs against ffmpeg's decoder table and encoder-direction
 * codecs against its encoder table. Decoders come first in the result, then encoders, and a
 * candidate with any other direction is dropped. IsApplicable returns true, so the provider
 * applies on every platform.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Emby.Media.Model.DiagnosticsModel;
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;
using MediaBrowser.Controller.Codecs;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Model.Logging;

namespace Emby.Server.MediaEncoding.Codecs.Implementations.Software;

public sealed class SoftwareCodecProvider : ICodecProvider
{
    private readonly ILogger logger;
    private readonly IFfmpegManager ffmpegManager;

    public SoftwareCodecProvider(ILogManager logManager, IFfmpegManager ffmpegManager)
    {
        logger = logManager.GetLogger("SoftwareCodecProvider");
        this.ffmpegManager = ffmpegManager;
    }

    public bool IsApplicable() => true;

    public Task<List<ICodecBase>> GetCodecList()
    {
        logger.Debug("Start GetCodecList()");
        PrintList();

        IList<CodecBase> allCodecs = GetAllSoftwareCodecs();
        List<ICodecBase> codecs = new();
        FfmpegCapabilities capabilities = ffmpegManager.FfmpegCapabilities;


        // A codec whose FrameworkCodec is missing from the decoder table is silently left out and
        // not reported as an error.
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
    /// Builds new instances on each call, so PrintList and GetCodecList each work on their own
    /// objects.
    /// </summary>
    public IList<CodecBase> GetAllSoftwareCodecs()
    {
        return new List<CodecBase>
        {
            new VideoEncoderH264LibX(),
            new VideoEncoderH265LibX(),
            new VideoEncoderMP4Ffmpeg(),
            new VideoEncoderMP4MsMpeg4(),
            new VideoEncoderVp8LibVpx(),
            new VideoEncoderAv1LibAom(),
        };
    }

    private void PrintList()
    {
        // The foreach casts each element to VideoCodecBase, so every listed type must derive from
        // it or the cast throws.
        foreach (VideoCodecBase videoCodec in GetAllSoftwareCodecs())
        {
            logger.Info("{0}, {1}, {2}, {3}",
                videoCodec.VideoMediaType,
                videoCodec.FrameworkCodec,
                videoCodec.Name,
                videoCodec.Id);
        }
    }
}
