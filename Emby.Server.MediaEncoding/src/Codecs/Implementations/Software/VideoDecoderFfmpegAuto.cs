/*
 * Software video decoder entry that leaves the decoder choice open. It reports an empty framework
 * codec, no ffmpeg decoder object and an unknown media type. Its only command hook adjusts the
 * input stream: when the pipeline asks it to set up decoding, it removes an explicit MJPEG decoder
 * from that stream and reports success. Demand checks go straight to the base class and its answer
 * comes back unchanged.
 */
using Emby.Ffmpeg.Model;
using Emby.Ffmpeg.Model.Features;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Input;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Codecs.Common;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Codecs.Devices;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;
using Emby.Server.MediaEncoding.Encoder.Demands;
using Emby.Server.MediaEncoding.Encoder.Demands.Output;
using AvcProfileWithLevel = Emby.Media.Model.Types.AvcProfileWithLevel;
using AvcProfileWithLevelList = Emby.Media.Model.Types.AvcProfileWithLevelList;
using Av1ProfileWithLevelList = Emby.Media.Model.Types.Av1ProfileWithLevelList;
using ColorFormats = Emby.Media.Model.Enums.ColorFormats;
using VideoDecoderBase = Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders.VideoDecoderBase;

namespace Emby.Server.MediaEncoding.Codecs.Implementations.Software
{
    public sealed class VideoDecoderFfmpegAuto
        : VideoDecoderBase
    {
        /// <summary>
        /// The base receives the nested command set, null for its second argument, and the default
        /// software device info.
        /// </summary>
        public VideoDecoderFfmpegAuto()
            : base(new VideoCommandsAuto(), null, SoftwareCodecDeviceInfo.Default)
        {
            Name = "Automatic software decoder";
        }

        public override string FrameworkCodec => string.Empty;
        public override bool IsHardwareCodec => false;
        /// <summary>
        /// Returns null, so this entry attaches no specific ffmpeg decoder object to the command.
        /// </summary>
        public override Ffmpeg.Model.Features.Decoders.VideoDecoderBase? CreateFfmpegDecoder() => null;
        public override VideoMediaTypes VideoMediaType => VideoMediaTypes.Unknown;

        public override bool CheckTranscodingDemands(DemandsList demands, ValidationLog log)
        {
            // True here means the base validation found an error; the value is handed back as is,
            // whether true or false.
            var validationError = base.CheckTranscodingDemands(demands, log);
            if (validationError)
            {
                return true;
            }

            return false;
        }

        public sealed class VideoCommandsAuto
            : Common.Interfaces.IVideoCodecCommands
        {
            public bool SetupVideoDecoder(
                VideoDecoderBase decoderBase,
                FfmpegCommand command,
                InputStreamVideo inputStream,
                bool keepAtHardware)
            {
#pragma warning disable RCS1146 // Use conditional access

                // The key is compared with the enum name as a string, so only a decoder keyed
                // exactly "mjpeg" is cleared. A null Decoder gives a null key and is left alone.
                if (inputStream.Decoder?.Key == VideoMediaTypes.mjpeg.ToString())
                {
                    inputStream.Decoder = null;
                }
#pragma warning restore RCS1146 // Use conditional access

                // Returns true whether or not the decoder was cleared.
                return true;
            }
        }
    }
}
