/*
 * Describes one VAAPI H.264 hardware encoder on a specific GPU and turns encoding demands into
 * options for ffmpeg's h264_vaapi encoder. Detection code builds one instance per device, passing
 * the supported profile/level list and color formats, and the constructor hands the nested
 * VaapiH264Commands to the base class as its command writer. SupportsDecoderCore only pairs the
 * encoder with VAAPI or QuickSync decoders that sit on the same DRM node. SetEncoderParameters
 * hard-casts its inputs, so the parameters must be the EncoderParametersH264Vaapi that
 * CreateEncoderParameters returns and the output encoder must be the h264_vaapi that
 * CreateFfmpegEncoder returns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using Emby.Codecs.QuickSync.Interfaces;
using Emby.Codecs.Vaapi.Codecs.Decoders;
using Emby.Codecs.Vaapi.Codecs.Parameters;
using Emby.Codecs.Vaapi.Interfaces;
using Emby.Ffmpeg.Lib.VideoEncoders;
using Emby.Ffmpeg.Model;
using Emby.Ffmpeg.Model.Output;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Parameters;
using Emby.Server.MediaEncoding.Encoder.Demands;
using Emby.Server.MediaEncoding.Encoder.Demands.Output;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Model.MediaInfo;

namespace Emby.Codecs.Vaapi.Codecs.Encoders
{
    public sealed class VideoEncoderH264Vaapi : VideoEncoderH264Base, IVaapiCodec
    {
        public VideoEncoderH264Vaapi(IVaapiCodecInfo vaapiCodecInfo, AvcProfileWithLevelList profilesWithLevel, List<ColorFormats> colorFormats)
            : base(vaapiCodecInfo.DeviceInfo, profilesWithLevel, new VaapiH264Commands())
        {
            this.Name = vaapiCodecInfo.Name;
            this.SecondaryFrameworkCodec = vaapiCodecInfo.SecondaryCodecTag;
            this.VaapiCodecInfo = vaapiCodecInfo;
            this.Description = vaapiCodecInfo.Description;
            // AsReadOnly wraps the caller's list rather than copying it, so later changes to that
            // list show through here.
            this.SupportedColorFormats = colorFormats.AsReadOnly();

            this.IsEnabledByDefault = Vaapi.VaapiEncodersEnableByDefault;
            // Each adapter index lowers the priority by one, so adapter 0 keeps the base value and
            // adapter 2 ranks two below it.
            this.DefaultPriority = Vaapi.VaapiEncodersDefaultBasePriority - vaapiCodecInfo.DeviceInfo.Adapter;
        }

        public override bool IsEnabledByDefault { get; }

        public override int DefaultPriority { get; }

        public IVaapiCodecInfo VaapiCodecInfo { get; }

        public override Emby.Ffmpeg.Model.Features.Encoders.VideoEncoderBase CreateFfmpegEncoder() => new h264_vaapi();

        public override SecondaryFrameworks SecondaryFramework => SecondaryFrameworks.VaApi;

        public override string FrameworkCodec => "h264_vaapi";

        public override string? SecondaryFrameworkCodec { get; }

        public override bool IsHardwareCodec => true;

        public override IReadOnlyList<AvcPresets> SupportedPresets => PresetList.AsReadOnly();

        /// <summary>
        /// A new list is built on every access, so callers can't alter a shared instance.
        /// </summary>
        public override IReadOnlyList<SecondaryFrameworks> CompatibleDecoderFrameworks => new List<SecondaryFrameworks> { SecondaryFrameworks.VaApi, SecondaryFrameworks.QuickSync }.AsReadOnly();

        protected override bool SupportsDecoderCore(DemandsList demands, VideoDecoderBase decoder, Server.MediaEncoding.Codecs.Common.Validation.ValidationLog log)
        {
            // Decoder and encoder must sit on the same DRM node; when the nodes differ the
            // mismatch is logged with both nodes and the pairing is rejected.
            if (decoder is IVaapiCodec vaapiCodec && vaapiCodec.VaapiCodecInfo.DeviceInfo.DrmNode != this.VaapiCodecInfo.DeviceInfo.DrmNode)
            {
                log.AddNoMatch($"Decoder is from a different gpu ({vaapiCodec.VaapiCodecInfo.DeviceInfo.DrmNode}) than the encoder ({this.VaapiCodecInfo.DeviceInfo.DrmNode}).");
                return false;
            }

            // QuickSync decoders get the same same-GPU check, compared through their own device
            // info.
            if (decoder is IQsvCodec qsvCodec && qsvCodec.QsvCodecInfo.DeviceInfo.DrmNode != this.VaapiCodecInfo.DeviceInfo.DrmNode)
            {
                log.AddNoMatch($"QuickSync decoder is from a different gpu ({qsvCodec.QsvCodecInfo.DeviceInfo.DrmNode}) than the encoder ({this.VaapiCodecInfo.DeviceInfo.DrmNode}).");
                return false;
            }

            // Decoders that implement neither interface, or that are on the same node, are
            // accepted here.
            return true;
        }

        public override bool SupportsParameters => true;

        public override EncoderParametersBase CreateEncoderParameters(CodecParameterContext parameterContext) => new EncoderParametersH264Vaapi();

        /// <summary>
        /// The list is rebuilt on each access and runs from fastest (ultrafast) to slowest (slow);
        /// no slower presets are offered.
        /// </summary>
        private static List<AvcPresets> PresetList => new() { AvcPresets.ultrafast, AvcPresets.superfast, AvcPresets.veryfast, AvcPresets.faster, AvcPresets.fast, AvcPresets.medium, AvcPresets.slow };

        public class VaapiH264Commands : VideoEncoderCommandsH264
        {
            public override bool SetEncoderParameters(
                FfmpegCommand command,
                VideoEncoderBase codecBase,
                EncoderParametersBase encoderParameters,
                DemandsList demands,
                VideoOutputDemand demand)
            {
                // These casts throw InvalidCastException if the parameters, the output encoder or
                // the codec are of any other type.
                var qsvParameters = (EncoderParametersH264Vaapi)encoderParameters;
                OutputStreamVideo ffVideoOutput = command.Output0.Video0;
                h264_vaapi ffVideoEncoder = (h264_vaapi)ffVideoOutput.Encoder;
                var codec = (VideoEncoderH264Vaapi)codecBase;

                // Profile
                var profile = CalcProfile(codec, qsvParameters, demand);
                // A null profile from CalcProfile leaves the encoder's profile option unset, so
                // ffmpeg's default applies.
                if (profile.HasValue)
                {
                    // https://trac.ffmpeg.org/wiki/Encode/H.264
                    switch (profile.Value)
                    {
                        case AvcProfiles.AvcProfileConstrainedBaseline:
                            ffVideoEncoder.profile = h264_vaapi.profileEnum.constrained_baseline;
                            break;
                        case AvcProfiles.AvcProfileMain:
                            ffVideoEncoder.profile = h264_vaapi.profileEnum.main;
                            break;
                        case AvcProfiles.AvcProfileHigh:
                            ffVideoEncoder.profile = h264_vaapi.profileEnum.high;
                            break;
                        // Only constrained baseline, main and high are mapped; any other profile,
                        // listed or not, throws an ArgumentException naming this commands type.
                        case AvcProfiles.AvcProfileHigh10:
                        case AvcProfiles.AvcProfileHigh444:
                        case AvcProfiles.AvcProfileProgressiveHigh:
                        case AvcProfiles.AvcProfileMultiviewHigh:
                        case AvcProfiles.AvcProfileStereoHigh:
                        default:
                            throw new ArgumentException($"{base.GetType().Name}: Invalid profile param: {profile}");
                    }
                }

                // Not directly related to encoding. More for downsampling.
                if (demand.RequestedFrameRate.HasValue)
                {
                    // Invariant culture keeps a '.' as the decimal separator, so 29.97 is written
                    // as "29.97" on every locale.
                    ffVideoOutput.Options.r = demand.RequestedFrameRate.Value.ToString(CultureInfo.InvariantCulture);
                }

                // With no requested bitrate none of the rate-control options are written, whatever
                // BitrateMode says.
                if (demand.RequestedBitRate is not null)
                {
                    switch (qsvParameters.BitrateMode)
                    {
                        // CBR sets both the target and the maxrate to the requested bitrate.
                        case EncoderParametersH264Vaapi.BitrateModeVaapi.Cbr:
                            ffVideoEncoder.rc_mode = h264_vaapi.rc_modeEnum.CBR;
                            ffVideoOutput.Options.VideoBitrate = demand.RequestedBitRate.Value.bps;
                            ffVideoOutput.Options.maxrate = demand.RequestedBitRate.Value.bps;
                            break;
                        // VBR sets only the target bitrate and leaves maxrate unset.
                        case EncoderParametersH264Vaapi.BitrateModeVaapi.Vbr:
                            ffVideoEncoder.rc_mode = h264_vaapi.rc_modeEnum.VBR;
                            ffVideoOutput.Options.VideoBitrate = demand.RequestedBitRate.Value.bps;
                            break;
                        // Classic leaves rc_mode unset and writes bitrate, maxrate and a buffer of
                        // twice the bitrate, e.g. 4,000,000 bps gives bufsize 8,000,000.
                        case EncoderParametersH264Vaapi.BitrateModeVaapi.Classic:
                            ffVideoOutput.Options.VideoBitrate = demand.RequestedBitRate.Value.bps;
                            ffVideoOutput.Options.maxrate = demand.RequestedBitRate.Value.bps;
                            ffVideoOutput.Options.bufsize = (int)(demand.RequestedBitRate.Value.bps * 2);
                            break;
                    }
                }

                // The compression level is passed on only when it has been set; otherwise the
                // encoder's default is used.
                if (qsvParameters.CompressionLevel.HasValue)
                {
                    ffVideoOutput.Options.compression_level = qsvParameters.CompressionLevel;
                }

                return true;
            }

            public override bool SetupHardwareDeviceForFiltering(VideoEncoderBase codecBase, EncoderParametersBase? parameters, FfmpegCommand command)
            {
                // Hardware device setup for filtering is shared with the VAAPI decoder commands,
                // so encoder and decoder pipelines set up the device the same way.
                return VaapiDecoderCommands.SetupHardwareDeviceForFiltering(codecBase, parameters, command);
            }
        }
    }
}
