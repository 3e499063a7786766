/*
 * Picks the object that will lay out the video decode, filter and encode steps of an ffmpeg
 * command, based only on the secondary framework of the configured encoder's codec. Software, QSV,
 * NVENC, VAAPI and MediaCodec each get their own builder. Any other value falls back to the legacy
 * builder, which takes neither tone-map options nor a codec manager. The returned builder is then
 * used to set up the pipeline for that encoder.
 */
using System.Text;
using Emby.Media.Common.Extensions;
using Emby.Ffmpeg.Util;
using MediaBrowser.Controller.MediaEncoding;
using Emby.Server.MediaEncoding.Codecs.Common;
using Emby.Server.MediaEncoding.Codecs.Common.Enums;
using Emby.Server.MediaEncoding.Codecs.Common.Exceptions;
using Emby.Server.MediaEncoding.Codecs.Common.Filters;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Configuration;
using Emby.Server.MediaEncoding.Configuration.ToneMapping;
using Emby.Server.MediaEncoding.Encoder.VideoPipeline.CommandGenerators;
using Emby.Server.MediaEncoding.Encoder.VideoPipeline.Decoders;
using Emby.Server.MediaEncoding.Encoder.VideoPipeline.Encoders;

namespace Emby.Server.MediaEncoding.Encoder.VideoPipeline
{
    static class PipelineBuilderFactory
    {
        public static IPipelineBuilder CreatePipelineBuilder(ConfiguredVideoEncoder videoEncoder, IFfmpegManager ffmpegManager, ICodecManager codecManager, ValidationLog log, ToneMapOptions toneMapOptions, EncodingDiagnosticOptions diagnosticOptions)
        {
            // Only the encoder's framework is read here; the decoder, and whether it matches the
            // encoder, is left to the builder that is returned.
            switch (videoEncoder.Codec.SecondaryFramework)
            {
                case SecondaryFrameworks.Software:
                    return new PipelineBuilderSoftware(ffmpegManager, codecManager, log, toneMapOptions, diagnosticOptions);

                case SecondaryFrameworks.QSV:
                    return new PipelineBuilderQuickSync(ffmpegManager, log, toneMapOptions, diagnosticOptions);

                case SecondaryFrameworks.NVENC:
                    return new PipelineBuilderNvidia(ffmpegManager, log, toneMapOptions, diagnosticOptions);

                case SecondaryFrameworks.VAAPI:
                    return new PipelineBuilderVaapi(ffmpegManager, log, toneMapOptions, diagnosticOptions);

                case SecondaryFrameworks.MediaCodec:
                    return new PipelineBuilderMediaCodec(ffmpegManager, log, toneMapOptions, diagnosticOptions);

                // Reached for every framework value not listed above.
                default:
                    return new PipelineBuilderLegacy(ffmpegManager, log, diagnosticOptions);
            }
        }
    }
}
