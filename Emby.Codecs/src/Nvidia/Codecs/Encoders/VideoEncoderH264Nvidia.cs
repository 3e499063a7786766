/*
 * Wraps the NVENC H.264 encoder on one Nvidia adapter as a codec the media encoding pipeline can
 * choose and validate against decoders. The constructor copies name, tags, limits, color formats
 * and priority from the supplied codec info and profile list. At command-building time, the nested
 * commands class turns the chosen profile, rate control, preset and keyframe demands into
 * h264_nvenc and output options. It also binds a CUDA device for filtering. The adapter index ties
 * these together: it lowers default priority, blocks Nvidia decoders on another GPU, and names the
 * CUDA device.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Emby.Codecs.Nvidia.Codecs.Common;
using Emby.Codecs.Nvidia.Codecs.Parameters;
using Emby.Codecs.Nvidia.Interfaces;
using Emby.Ffmpeg.Lib.VideoEncoders;
using Emby.Ffmpeg.Model;
using Emby.Ffmpeg.Model.Output;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Parameters;
using Emby.Server.MediaEncoding.Encoder.Demands;
using Emby.Server.MediaEncoding.Encoder.Demands.Output;
using MediaBrowser.Controller.MediaEncoding;

namespace Emby.Codecs.Nvidia.Codecs.Encoders;

public sealed class VideoEncoderH264Nvidia : VideoEncoderH264Base, INvidiaCodec
{
    public VideoEncoderH264Nvidia(INvidiaCodecInfo nvidiaCodecInfo, AvcProfileWithLevelList profilesWithLevel) : base(nvidiaCodecInfo.DeviceInfo, profilesWithLevel, new NvencH264Commands())
    {
        Name = nvidiaCodecInfo.Name;
        SecondaryFrameworkCodec = nvidiaCodecInfo.SecondaryCodecTag;
        NvidiaCodecInfo = nvidiaCodecInfo;
        Description = nvidiaCodecInfo.Description;
        MaxMacroBlocks = nvidiaCodecInfo.MaxMacroBlocks;
        SupportedColorFormats = NvColorHelper.GetColorFormatsFromProfiles<AvcProfileWithLevel, AvcProfiles, AvcLevels>(profilesWithLevel);
        IsEnabledByDefault = Nvidia.NvidiaEncodersEnableByDefault;
        // Each adapter index takes one step off the base priority, so adapter 0 keeps the full
        // base and adapter 2 gets base minus 2.
        DefaultPriority = Nvidia.NvidiaEncodersDefaultBasePriority - nvidiaCodecInfo.DeviceInfo.Adapter;
    }

    public int? MaxMacroBlocks { get; }
    public override bool IsEnabledByDefault { get; }
    public override int DefaultPriority { get; }
    public INvidiaCodecInfo NvidiaCodecInfo { get; }

    public override Emby.Ffmpeg.Model.Features.Encoders.VideoEncoderBase CreateFfmpegEncoder()
    {
        return new h264_nvenc();
    }

    public override SecondaryFrameworks SecondaryFramework => SecondaryFrameworks.NvEncDec;
    public override string FrameworkCodec => "h264_nvenc";
    public override string SecondaryFrameworkCodec { get; }
    public override bool IsHardwareCodec => true;

    public override IReadOnlyList<SecondaryFrameworks> CompatibleDecoderFrameworks => (new List<SecondaryFrameworks>()
    {
        SecondaryFrameworks.NvEncDec
    }).AsReadOnly();

    /// <summary>
    /// Only an Nvidia decoder on a different adapter is rejected, with the reason logged;
    /// non-Nvidia decoders always pass this check.
    /// </summary>
    protected override bool SupportsDecoderCore(DemandsList demands, VideoDecoderBase decoder, ValidationLog log)
    {
        if(decoder is INvidiaCodec nvidiaDecoder && nvidiaDecoder.NvidiaCodecInfo.DeviceInfo.Adapter != NvidiaCodecInfo.DeviceInfo.Adapter)
        {
            log.AddNoMatch(string.Format(CultureInfo.InvariantCulture, "Decoder is from a different gpu ({0}) than the encoder ({1}).", nvidiaDecoder.NvidiaCodecInfo.DeviceInfo.Adapter, NvidiaCodecInfo.DeviceInfo.Adapter));
            return false;
        }

        return true;
    }

    #region Parameters

    public override bool SupportsParameters => true;

    public override EncoderParametersBase CreateEncoderParameters(CodecParameterContext parameterContext)
    {
        return new EncoderParametersH264Nvidia();
    }


    /// <summary>
    /// Turns the encoder parameters and output demand into h264_nvenc options on the command's
    /// first video output stream.
    /// </summary>
    public class NvencH264Commands : VideoEncoderCommandsH264
    {
        public override bool SetEncoderParameters(FfmpegCommand command, VideoEncoderBase codecBase, EncoderParametersBase encoderParameters, DemandsList demands, VideoOutputDemand demand)
        {
            // These casts expect the parameters from CreateEncoderParameters, the encoder from
            // CreateFfmpegEncoder and this codec type; any other object throws
            // InvalidCastException.
            EncoderParametersH264Nvidia parameters = (EncoderParametersH264Nvidia)encoderParameters;
            OutputStreamVideo outputStream = command.Output0.Video0;
            h264_nvenc encoder = (h264_nvenc)outputStream.Encoder;
            VideoEncoderH264Nvidia codec = (VideoEncoderH264Nvidia)codecBase;

            // A null profile leaves the encoder's own default profile; only Baseline, Main, High
            // and High444 map to NVENC profiles, and any other profile throws.
            AvcProfiles? outputProfile = CalcProfile(codec, parameters, demand);
            if (outputProfile != null)
            {
                switch (outputProfile)
                {
                    case AvcProfiles.AvcProfileBaseline:
                        encoder.profile = h264_nvenc.profileEnum.baseline;
                        break;
                    case AvcProfiles.AvcProfileMain:
                        encoder.profile = h264_nvenc.profileEnum.main;
                        break;
                    case AvcProfiles.AvcProfileHigh:
                        encoder.profile = h264_nvenc.profileEnum.high;
                        break;
                    case AvcProfiles.AvcProfileHigh444:
                        encoder.profile = h264_nvenc.profileEnum.high444p;
                        break;
                    default:
                        throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "{0}: Invalid profile param: {1}", GetType().Name, outputProfile));

                }
            }

            if (demand.RequestedFrameRate != null)
            {
                // The rate is written with invariant culture so the decimal separator stays a dot
                // on any locale.
                outputStream.Options.r = demand.RequestedFrameRate.Value.ToString(CultureInfo.InvariantCulture);
            }

            
            // The VBR modes get only a target bitrate. Every other mode, or no mode, is also
            // capped at the same maxrate with a buffer of twice the bitrate; for example,
            // 4,000,000 bps gives bufsize 8,000,000.
            if (demand.RequestedBitRate != null)
            {
                h264_nvenc.rcEnum? rc = parameters.RateControlMode;
                if (rc != null &&
                    rc == h264_nvenc.rcEnum.vbr ||
                    rc == h264_nvenc.rcEnum.vbr_minqp ||
                    rc == h264_nvenc.rcEnum.vbr_hq)
                {
                    outputStream.Options.VideoBitrate = demand.RequestedBitRate.Value.bps;
                }
                else
                {
                    outputStream.Options.VideoBitrate = demand.RequestedBitRate.Value.bps;
                    outputStream.Options.maxrate = demand.RequestedBitRate.Value.bps;
                    outputStream.Options.bufsize = (int) demand.RequestedBitRate.Value.bps * 2;
                }
            }
            

            // Without a preset, the encoder keeps its own default.
            if (parameters.NvidiaPreset != null)
            {
                encoder.preset = parameters.NvidiaPreset.Value;
            }

            // Any non-empty keyframe expression makes the forced keyframes IDR frames, so segments
            // can start cleanly at them.
            if (demand.ForceKeyframesExpression.IsNotEmpty())
            {
                encoder.forced_idr = true;
            }

            return true;
        }

        /// <summary>
        /// Names the CUDA device after the adapter, so filters run on the same GPU as the encoder;
        /// adapter 1 gives init_hw_device "cuda=cu1:1" and filter_hw_device "cu1".
        /// </summary>
        public override bool SetupHardwareDeviceForFiltering(VideoEncoderBase codecBase, EncoderParametersBase? parameters, FfmpegCommand? command)
        {
            int gpu = ((INvidiaCodec)codecBase).NvidiaCodecInfo.DeviceInfo.Adapter;
            if(command != null)
            {
                command.Options.init_hw_device = string.Format(CultureInfo.InvariantCulture, "cuda=cu{0:D}:{0:D}", gpu);
                command.Options.filter_hw_device = string.Format(CultureInfo.InvariantCulture, "cu{0:D}", gpu);
            }
            // Returns true even when there is no command to configure.
            return true;
        }
    }
    #endregion
}
