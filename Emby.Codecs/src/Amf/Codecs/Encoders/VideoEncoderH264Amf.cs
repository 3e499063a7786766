/*
 * Describes an H.264 encoder on one AMF device and turns the chosen parameters and output demands
 * into options for ffmpeg's h264_amf encoder. The constructor copies the name, secondary codec tag
 * and description from the codec info. The nested command class later receives the parameter
 * object made by CreateEncoderParameters. It sets the profile, frame rate, bitrate, usage and
 * quality, and fixes the pixel format to nv12.
 */
using System.Collections.Generic;
using System.Globalization;
using Emby.Codecs.Amf.Codecs.Parameters;
using Emby.Codecs.Amf.Interfaces;
using Emby.Ffmpeg.Lib.VideoEncoders;
using Emby.Ffmpeg.Model;
using Emby.Ffmpeg.Model.Output;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Parameters;
using Emby.Server.MediaEncoding.Encoder.Demands;
using Emby.Server.MediaEncoding.Encoder.Demands.Output;
using MediaBrowser.Controller.MediaEncoding;

namespace Emby.Codecs.Amf.Codecs.Encoders
{
    public sealed class VideoEncoderH264Amf : VideoEncoderH264Base, IAmfCodec
    {
        public VideoEncoderH264Amf(IAmfCodecInfo amfCodecInfo, AvcProfileWithLevelList profilesWithLevel) :
            base(amfCodecInfo.DeviceInfo, profilesWithLevel, new AmfH264Commands())
        {
            Name = amfCodecInfo.Name;
            SecondaryFrameworkCodec = amfCodecInfo.SecondaryCodecTag;
            AmfCodecInfo = amfCodecInfo;
            Description = amfCodecInfo.Description;
            IsEnabledByDefault = Amf.AmfEncodersEnableByDefault;
            // Each higher adapter index lowers the priority by one, e.g. adapter 2 gets a value
            // two below adapter 0's on the same base.
            DefaultPriority = Amf.AmfEncodersDefaultBasePriority - amfCodecInfo.DeviceInfo.Adapter;
        }


        public override bool IsEnabledByDefault { get; }

        public override int DefaultPriority { get; }

        public IAmfCodecInfo AmfCodecInfo { get; }

        public override Emby.Ffmpeg.Model.Features.Encoders.VideoEncoderBase CreateFfmpegEncoder()
        {
            return new h264_amf();
        }

        public override SecondaryFrameworks SecondaryFramework => SecondaryFrameworks.AmdAmf;

        public override string FrameworkCodec => "h264_amf";

        public override string SecondaryFrameworkCodec { get; }

        public override bool IsHardwareCodec => true;

        public override bool SupportsParameters => true;

        /// <summary>
        /// The context is not used: every call returns a fresh parameter object with all options
        /// unset.
        /// </summary>
        public override EncoderParametersBase CreateEncoderParameters(CodecParameterContext parameterContext)
        {
            return new EncoderParametersH264Amf();
        }

        /// <summary>
        /// A new read-only list is built on each read.
        /// </summary>
        public override IReadOnlyList<SecondaryFrameworks> CompatibleDecoderFrameworks => new List<SecondaryFrameworks>
        {
            SecondaryFrameworks.DxVa,
            SecondaryFrameworks.D3d11va
        }.AsReadOnly();

        public class AmfH264Commands : VideoEncoderCommandsH264
        {
            public override bool SetEncoderParameters(
                FfmpegCommand command,
                VideoEncoderBase codecBase,
                EncoderParametersBase encoderParameters,
                DemandsList demands,
                VideoOutputDemand demand)
            {
                // These casts need the AMF parameter type, an h264_amf encoder already set on the
                // first output video stream, and this encoder class; any other type throws
                // InvalidCastException.
                EncoderParametersH264Amf h264EncoderParameters = (EncoderParametersH264Amf)encoderParameters;
                OutputStreamVideo outVideo0 = command.Output0.Video0;
                h264_amf encoderFfmpeg = (h264_amf)outVideo0.Encoder!;
                VideoEncoderH264Amf videoEncoderCodec = (VideoEncoderH264Amf)codecBase;
                AvcProfiles? profile = CalcProfile(videoEncoderCodec, h264EncoderParameters, demand);
                // A null profile leaves the encoder's profile untouched; any computed profile not
                // matched below, such as plain baseline, throws ArgumentException.
                if (profile != null)
                {
                    switch (profile.Value)
                    {
                        case AvcProfiles.AvcProfileConstrainedBaseline:
                            encoderFfmpeg.profile = h264_amf.profileEnum.constrained_baseline;
                            break;
                        case AvcProfiles.AvcProfileMain:
                            encoderFfmpeg.profile = h264_amf.profileEnum.main;
                            break;
                        case AvcProfiles.AvcProfileHigh:
                            encoderFfmpeg.profile = h264_amf.profileEnum.high;
                            break;
                        case AvcProfiles.AvcProfileConstrainedHigh:
                            encoderFfmpeg.profile = h264_amf.profileEnum.constrained_high;
                            break;
                        default:
                            throw new System.ArgumentException($"{GetType().Name}: Invalid profile param: {profile}");
                    }
                }

                // The frame rate is written with invariant culture, so a decimal point, not a
                // comma, appears in the option.
                if (demand.RequestedFrameRate != null)
                {
                    outVideo0.Options.r = demand.RequestedFrameRate.Value.ToString(CultureInfo.InvariantCulture);
                }

                if (demand.RequestedBitRate != null)
                {
                    // The peak and latency VBR modes get only the target bitrate. Any other mode,
                    // and a null RateControl, also caps the rate at the target and sets a buffer
                    // of twice that rate, e.g. 4,000,000 bps gives bufsize 8,000,000.
                    switch (h264EncoderParameters.RateControl)
                    {
                        case h264_amf.rcEnum.vbr_peak:
                        case h264_amf.rcEnum.vbr_latency:
                            outVideo0.Options.VideoBitrate = demand.RequestedBitRate.Value.bps;
                            break;
                        default:
                            outVideo0.Options.VideoBitrate = demand.RequestedBitRate.Value.bps;
                            outVideo0.Options.maxrate = demand.RequestedBitRate.Value.bps;
                            outVideo0.Options.bufsize = (int)(demand.RequestedBitRate.Value.bps * 2);
                            break;
                    }
                }

                // Usage and quality are written only when chosen, so null leaves those encoder
                // settings untouched.
                if (h264EncoderParameters.Usage != null)
                {
                    encoderFfmpeg.usage = h264EncoderParameters.Usage.Value;
                }

                if (h264EncoderParameters.Quality != null)
                {
                    encoderFfmpeg.quality = h264EncoderParameters.Quality.Value;
                }

                // The output pixel format is set to nv12 regardless of the demand.
                outVideo0.Options.pix_fmt = ColorFormats.nv12.ToString();

                // Always reports success; failures surface only as exceptions.
                return true;
            }
        }
    }
}
