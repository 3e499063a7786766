/*
 * Describes an NVIDIA NVENC HEVC encoder bound to one GPU adapter and turns it into ffmpeg command
 * settings. The constructor copies name, description, macroblock limit and secondary codec tag
 * from the supplied NVIDIA codec info. It takes color formats from the HEVC profile list and
 * lowers the default priority by the adapter index. Decoder pairing rejects any NVIDIA decoder on
 * a different adapter. The nested command class writes bitrate and frame-rate options and points
 * the CUDA filter device at the encoder's adapter. No parameter object is offered, so
 * CreateEncoderParameters returns null.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Emby.Codecs.Nvidia.Codecs.Common;
using Emby.Codecs.Nvidia.Codecs.Parameters;
using Emby.Codecs.Nvidia.Interfaces;
using Emby.Ffmpeg.Model;
using Emby.Ffmpeg.Model.Output;
using Emby.Ffmpeg.Lib.VideoEncoders;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Parameters;
using Emby.Server.MediaEncoding.Encoder.Demands;
using Emby.Server.MediaEncoding.Encoder.Demands.Output;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Model.MediaInfo;

namespace Emby.Codecs.Nvidia.Codecs.Encoders;

public sealed class VideoEncoderHevcNvidia : VideoEncoderHevcBase, INvidiaCodec
{
    private static readonly ColorFormats[] ColorFormatList =
    [
        ColorFormats.p010,
        ColorFormats.cuda,
        ColorFormats.nv12,
        ColorFormats.yuv420p,
    ];

    #region Constructors

    public VideoEncoderHevcNvidia(INvidiaCodecInfo nvidiaCodecInfo,
        HevcProfileWithLevelList profilesWithLevel,
        HevcHighProfileWithLevelList profilesWithLevelHigh)
        : base(nvidiaCodecInfo.DeviceInfo, profilesWithLevel, profilesWithLevelHigh, new NvencHevcCommands())
    {
        // Name, description and secondary codec tag all come from the detection-built codec info,
        // so two adapters of the same model differ only by what that info carries.
        Name = nvidiaCodecInfo.Name;
        SecondaryFrameworkCodec = nvidiaCodecInfo.SecondaryCodecTag;
        NvidiaCodecInfo = nvidiaCodecInfo;
        Description = nvidiaCodecInfo.Description;

        SupportedColorFormats = ColorFormatList.ToList().AsReadOnly();
        MaxMacroBlocks = nvidiaCodecInfo.MaxMacroBlocks;
        // Input color formats are derived from the reported HEVC profiles, so they follow what
        // detection found for this device.
        SupportedColorFormats = NvColorHelper
            .GetColorFormatsFromProfiles<HevcProfileWithLevel, HevcProfiles, HevcLevels>(
                profilesWithLevel);

        IsEnabledByDefault = Nvidia.NvidiaEncodersEnableByDefault;
        // Each higher adapter index gets a lower default priority: if the base priority is 100,
        // adapter 0 gets 100 and adapter 1 gets 99.
        DefaultPriority = Nvidia.NvidiaEncodersDefaultBasePriority - nvidiaCodecInfo.DeviceInfo.Adapter;
    }

    #endregion

    #region Properties

    public int? MaxMacroBlocks { get; }
    public override bool IsEnabledByDefault { get; }
    public override int DefaultPriority { get; }
    public INvidiaCodecInfo NvidiaCodecInfo { get; }

    #endregion

    #region Methods

    #region Overrides of VideoEncoderBase

    public override Emby.Ffmpeg.Model.Features.Encoders.VideoEncoderBase CreateFfmpegEncoder()
    {
        return new hevc_nvenc();
    }

    #endregion

    #endregion

    #region Overrides of CodecBase

    #region Properties

    public override SecondaryFrameworks SecondaryFramework => SecondaryFrameworks.NvEncDec;
    public override string FrameworkCodec => "hevc_nvenc";
    public override string SecondaryFrameworkCodec { get; }
    public override bool IsHardwareCodec => true;

    /// <summary>
    /// Only NvEncDec decoders are listed as compatible, and SupportsDecoderCore further narrows
    /// these to the same GPU.
    /// </summary>
    public override IReadOnlyList<SecondaryFrameworks> CompatibleDecoderFrameworks =>
    [
        SecondaryFrameworks.NvEncDec
    ];

    #endregion

    #region Methods

    #region Overrides of VideoCodecBase

    /// <summary>
    /// Returns false and logs the two adapter indexes when an NVIDIA decoder sits on another GPU;
    /// decoders that are not INvidiaCodec are accepted without further checks here.
    /// </summary>
    protected override bool SupportsDecoderCore(DemandsList demands, VideoDecoderBase decoder, ValidationLog log)
    {
        if (decoder is INvidiaCodec nvidiaCodec)
        {
            if (nvidiaCodec.NvidiaCodecInfo.DeviceInfo.Adapter != NvidiaCodecInfo.DeviceInfo.Adapter)
            {
                log.AddNoMatch(
                    $"Decoder is from a different gpu ({nvidiaCodec.NvidiaCodecInfo.DeviceInfo.Adapter}) than the encoder ({NvidiaCodecInfo.DeviceInfo.Adapter}).");
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Together with CreateEncoderParameters returning null, this encoder exposes no user-tunable
    /// parameter object.
    /// </summary>
    public override bool SupportsParameters => false;

    public override EncoderParametersBase? CreateEncoderParameters(CodecParameterContext parameterContext)
    {
        return null;
    }

    #endregion

    #endregion

    #endregion

    #region Nested type: NvencHevcCommands

    /// <summary>
    /// Command builder handed to the base class by the constructor; it supplies the
    /// hevc_nvenc-specific ffmpeg options.
    /// </summary>
    public class NvencHevcCommands : VideoEncoderCommandsHevc
    {
        #region Overrides of VideoEncoderCommandsBase

        public override bool SetEncoderParameters(FfmpegCommand command,
            VideoEncoderBase codecBase,
            EncoderParametersBase encoderParameters,
            DemandsList demands,
            VideoOutputDemand demand)
        {
            var video = command.Output0.Video0;
            // A requested bitrate sets both the target and the cap to the same value and the
            // buffer to twice it: 4,000,000 bps gives VideoBitrate and maxrate 4,000,000 and
            // bufsize 8,000,000.
            if (demand.RequestedBitRate.HasValue)
            {
                video.Options.VideoBitrate = demand.RequestedBitRate.Value.bps;
                video.Options.maxrate = demand.RequestedBitRate.Value.bps;
                video.Options.bufsize = (int)(demand.RequestedBitRate.Value.bps * 2);
            }

            if (demand.RequestedFrameRate.HasValue)
            {
                // Invariant culture keeps a '.' decimal separator, so 29.97 is written as "29.97"
                // whatever the server locale.
                video.Options.r = demand.RequestedFrameRate.Value.ToString(CultureInfo.InvariantCulture);
            }

            // Always reports success; when neither value is requested, no option is written.
            return true;
        }

        public override bool SetupHardwareDeviceForFiltering(VideoEncoderBase codecBase,
            EncoderParametersBase parameters,
            FfmpegCommand? command)
        {
            // codecBase must implement INvidiaCodec, otherwise this cast throws
            // InvalidCastException.
            var adapter = ((INvidiaCodec)codecBase).NvidiaCodecInfo.DeviceInfo.Adapter;

            if (command is not null)
            {
                // The device is named from the adapter index and bound to it; for adapter 1 this
                // yields "cuda=cud1:1" and filter_hw_device "cud1".
                command.Options.init_hw_device =
                    string.Format(CultureInfo.InvariantCulture, "cuda=cud{0}:{0}", adapter);
                command.Options.filter_hw_device = string.Format(
                    CultureInfo.InvariantCulture, "cud{0}", adapter);
            }
            // Returns true even when command is null and nothing was set.
            return true;
        }

        #endregion
    }

    #endregion
}
