using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Configuration;
using Emby.Server.MediaEncoding.Configuration.ToneMapping;
using Emby.Server.MediaEncoding.Encoder.Pipelines.Video;
using MediaBrowser.Controller;
using MediaBrowser.Controller.MediaEncoding;

namespace Emby.Server.MediaEncoding.Encoder.Pipelines;

/// <summary>
/// Picks the video pipeline builder by the framework of the chosen encoder; the decoder's
/// framework is weighed inside the builder.
/// </summary>
public static class PipelineBuilderFactory
{
    public static IPipelineBuilder CreatePipelineBuilder(ConfiguredVideoEncoder videoEncoder, IFfmpegManager ffmpegManager, ICodecManager codecManager, ValidationLog log, ToneMapOptions toneMapOptions, EncodingDiagnosticOptions diagnosticOptions, IServerApplicationHost appHost)
    {
        return videoEncoder.Codec.SecondaryFramework switch
        {
            SecondaryFrameworks.QuickSync => new PipelineBuilderQuickSync(ffmpegManager, log, toneMapOptions, diagnosticOptions, appHost),
            SecondaryFrameworks.NvEncDec => new PipelineBuilderNvidia(ffmpegManager, log, toneMapOptions, diagnosticOptions, appHost),
            SecondaryFrameworks.VaApi => new PipelineBuilderVaapi(ffmpegManager, log, toneMapOptions, diagnosticOptions, appHost),
            // Software encoders, and frameworks without a builder of their own, take the software
            // builder, the only one that is given the codec manager.
            _ => new PipelineBuilderSoftware(ffmpegManager, codecManager, log, toneMapOptions, diagnosticOptions, appHost),
        };
    }
}
