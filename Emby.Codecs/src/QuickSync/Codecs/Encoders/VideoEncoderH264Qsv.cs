/*
 * Provides an H.264 encoder that runs on ffmpeg's h264_qsv, taking its name, device, description
 * and priority from the injected codec info and its colour formats from the supplied profile list.
 * When the server pairs it with a decoder, SupportsDecoderCore rejects any decoder on a different
 * GPU or hardware context and logs why. The nested QsvH264Commands fills the ffmpeg output from
 * the parameter object and the output demand. It sets the profile, frame rate, bitrate fields for
 * the chosen mode, a preset one step slower than the requested one, and optionally low-power mode.
 * Hardware device setup for filtering goes to the Windows or VA device helper, depending on the
 * device's hardware context framework.
 */
using System.Globalization;
using Emby.Codecs.QuickSync.Codecs.Common;
using Emby.Codecs.QuickSync.Codecs.Decoders;
using Emby.Codecs.QuickSync.Codecs.Parameters;
using Emby.Codecs.QuickSync.Interfaces;
using Emby.Codecs.Vaapi.Interfaces;
using Emby.Ffmpeg.Lib;
using Emby.Ffmpeg.Lib.Options;
using Emby.Ffmpeg.Lib.VideoEncoders;
using Emby.Ffmpeg.Model;
using Emby.Ffmpeg.Model.Output;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Parameters;
using Emby.Server.MediaEncoding.Encoder.Demands;
using Emby.Server.MediaEncoding.Encoder.Demands.Output;
using MediaBrowser.Controller.MediaEncoding;

namespace Emby.Codecs.QuickSync.Codecs.Encoders;

public sealed class VideoEncoderH264Qsv : VideoEncoderH264Base, IQsvCodec
{
    public VideoEncoderH264Qsv(
        IQsvCodecInfo qsvCodecInfo,
        AvcProfileWithLevelList profilesWithLevel
    ) : base(qsvCodecInfo.DeviceInfo, profilesWithLevel, new QsvH264Commands())
    {
        Name = qsvCodecInfo.Name;
        SecondaryFrameworkCodec = qsvCodecInfo.SecondaryCodecTag;
        QsvCodecInfo = qsvCodecInfo;
        Description = qsvCodecInfo.Description;
        // Colour formats come only from the profiles passed in, so an encoder built with an empty
        // profile list reports whatever the helper returns for no profiles.
        SupportedColorFormats = QsvColorHelper.GetColorFormatsFromProfiles(profilesWithLevel);
        IsEnabledByDefault = QuickSync.QsvEncodersEnableByDefault;
        // Each adapter index lowers the priority by one before the per-codec offset is added. For
        // example, adapter 1 with offset 0 gets one less than adapter 0 with offset 0.
        DefaultPriority = QuickSync.QsvEncodersDefaultBasePriority - qsvCodecInfo.DeviceInfo.Adapter +
                          qsvCodecInfo.PriorityOffset;
    }

    public override bool IsEnabledByDefault { get; }

    public override int DefaultPriority { get; }

    public IQsvCodecInfo QsvCodecInfo { get; }

    public override Emby.Ffmpeg.Model.Features.Encoders.VideoEncoderBase CreateFfmpegEncoder()
    {
        return new h264_qsv();
    }

    public override SecondaryFrameworks SecondaryFramework => SecondaryFrameworks.QuickSync;

    public override string FrameworkCodec => "h264_qsv";

    public override string SecondaryFrameworkCodec { get; }

    public override bool IsHardwareCodec => true;

    public override IReadOnlyList<AvcPresets> SupportedPresets => PresetList.AsReadOnly();

    /// <summary>
    /// A new list is built on every read. VaApi decoders are accepted here only if
    /// SupportsDecoderCore also finds a matching DRM node.
    /// </summary>
    public override IReadOnlyList<SecondaryFrameworks> CompatibleDecoderFrameworks => new List<SecondaryFrameworks>
    {
        SecondaryFrameworks.QuickSync,
        SecondaryFrameworks.DxVa,
        SecondaryFrameworks.D3d11va,
        SecondaryFrameworks.VaApi,
        SecondaryFrameworks.NvEncDec
    }.AsReadOnly();

    /// <summary>
    /// Checks run in order, and the first mismatch returns false after logging. A QSV decoder must
    /// match the encoder's DRM node, adapter and hardware context framework. A VAAPI decoder is
    /// compared by DRM node only. Every other decoder, including QSV decoders that passed the first
    /// block, is compared on hardware context framework.
    /// </summary>
    protected override bool SupportsDecoderCore(
        DemandsList? demands,
        VideoDecoderBase decoder,
        Server.MediaEncoding.Codecs.Common.Validation.ValidationLog log
    )
    {
        if (decoder is IQsvCodec decoderQsv)
        {
            if (decoderQsv.QsvCodecInfo.DeviceInfo.DrmNode != QsvCodecInfo.DeviceInfo.DrmNode)
            {
                log.AddNoMatch(string.Format(CultureInfo.InvariantCulture,
                    "Decoder is from a different gpu ({0}) than the encoder ({1}).",
                    decoderQsv.QsvCodecInfo.DeviceInfo.DrmNode, QsvCodecInfo.DeviceInfo.DrmNode));
                return false;
            }

            if (decoderQsv.QsvCodecInfo.DeviceInfo.Adapter != QsvCodecInfo.DeviceInfo.Adapter)
            {
                log.AddNoMatch(string.Format(CultureInfo.InvariantCulture,
                    "Decoder is from a different gpu ({0}) than the encoder ({1}).",
                    decoderQsv.QsvCodecInfo.DeviceInfo.Adapter, QsvCodecInfo.DeviceInfo.Adapter));
                return false;
            }

            if (decoderQsv.QsvCodecInfo.DeviceInfo.HardwareContextFramework !=
                QsvCodecInfo.DeviceInfo.HardwareContextFramework)
            {
                log.AddNoMatch("The Direct3D version of the decoder does not match the encoder");
                return false;
            }
        }

        if (decoder is IVaapiCodec decoderVaapi)
        {
            // The DRM node check is skipped when the encoder has no DRM node, so a VAAPI decoder
            // is then accepted without further checks.
            if (QsvCodecInfo.DeviceInfo.DrmNode.IsNotEmpty() &&
                decoderVaapi.VaapiCodecInfo.DeviceInfo.DrmNode != QsvCodecInfo.DeviceInfo.DrmNode)
            {
                log.AddNoMatch(string.Format(CultureInfo.InvariantCulture,
                    "VAAPI Decoder is from a different gpu ({0}) than the encoder ({1}).",
                    decoderVaapi.VaapiCodecInfo.DeviceInfo.DrmNode, QsvCodecInfo.DeviceInfo.DrmNode));
                return false;
            }
        }
        else if (decoder.CodecDeviceInfo?.HardwareContextFramework != QsvCodecInfo.DeviceInfo.HardwareContextFramework)
        {
            log.AddNoMatch("The Direct3D version of the decoder does not match the encoder");
            return false;
        }

        return true;
    }

    public override bool SupportsParameters => true;

    public override EncoderParametersBase CreateEncoderParameters(CodecParameterContext parameterContext)
    {
        return new EncoderParametersH264Qsv();
    }

    /// <summary>
    /// The property builds a fresh list on each access, so callers that wrap it with AsReadOnly
    /// never share or mutate one instance.
    /// </summary>
    private static List<AvcPresets> PresetList =>
    [
        AvcPresets.ultrafast,
        AvcPresets.superfast,
        AvcPresets.veryfast,
        AvcPresets.faster,
        AvcPresets.fast,
        AvcPresets.medium,
        AvcPresets.slow,
    ];

    public class QsvH264Commands : VideoEncoderCommandsH264
    {
        public override bool SetEncoderParameters(
            FfmpegCommand command,
            VideoEncoderBase codecBase,
            EncoderParametersBase encoderParameters,
            DemandsList demands,
            VideoOutputDemand demand
        )
        {
            // These casts throw InvalidCastException unless the caller passes the parameters from
            // CreateEncoderParameters, an output whose encoder came from CreateFfmpegEncoder, and
            // this codec class.
            var parameters = (EncoderParametersH264Qsv) encoderParameters;
            var output = command.Output0.Video0;
            var h264Qsv = (h264_qsv) output.Encoder;
            var codec = (VideoEncoderH264Qsv) codecBase;

            h264Qsv.aud = true;

            // A null profile leaves the ffmpeg encoder's own default. Any profile other than
            // baseline, main or high throws, so new profiles must be added to this switch.
            var profile = CalcProfile(codec, parameters, demand);
            if (profile != null)
            {
                switch (profile)
                {
                    case AvcProfiles.AvcProfileBaseline:
                        h264Qsv.profile = h264_qsv.profileEnum.baseline;
                        break;
                    case AvcProfiles.AvcProfileMain:
                        h264Qsv.profile = h264_qsv.profileEnum.main;
                        break;
                    case AvcProfiles.AvcProfileHigh:
                        h264Qsv.profile = h264_qsv.profileEnum.high;
                        break;
                    default:
                        throw new ArgumentException(string.Format(CultureInfo.InvariantCulture,
                            "{0}: Invalid profile param: {1}", GetType().Name, profile));
                }
            }

            if (demand.RequestedFrameRate != null)
            {
                // Invariant culture keeps a dot as the decimal separator, for example "23.976",
                // whatever the server locale.
                output.Options.r =
                    demand.RequestedFrameRate.Value.ToString(CultureInfo.InvariantCulture);
            }

            if (demand.RequestedBitRate != null)
            {
                // With no requested bitrate, no rate fields are set. For a request of 4,000,000
                // bps, Classic sets bitrate and maxrate to 4,000,000 and bufsize to 8,000,000. Vbr
                // sets only the bitrate. Cbr sets bitrate and maxrate but leaves bufsize alone.
                switch (parameters.BitrateMode)
                {
                    case EncoderParametersH264Qsv.BitrateModeQsv.Classic:
                        output.Options.VideoBitrate = demand.RequestedBitRate.Value.bps;
                        output.Options.maxrate = demand.RequestedBitRate.Value.bps;
                        output.Options.bufsize = (int)(demand.RequestedBitRate.Value.bps * 2);
                        break;
                    case EncoderParametersH264Qsv.BitrateModeQsv.Vbr:
                        output.Options.VideoBitrate = demand.RequestedBitRate.Value.bps;
                        break;
                    case EncoderParametersH264Qsv.BitrateModeQsv.Cbr:
                        output.Options.VideoBitrate = demand.RequestedBitRate.Value.bps;
                        output.Options.maxrate = demand.RequestedBitRate.Value.bps;
                        break;
                }
            }

            // Each x264-style preset maps to the QSV preset one step slower, for example ultrafast
            // to veryfast and slow to veryslow. A null or unlisted preset leaves the encoder's
            // preset unset.
            switch (parameters.Preset)
            {
                case AvcPresets.ultrafast:
                    h264Qsv.preset = h264_qsv.presetEnum.veryfast;
                    break;
                case AvcPresets.superfast:
                    h264Qsv.preset = h264_qsv.presetEnum.faster;
                    break;
                case AvcPresets.veryfast:
                    h264Qsv.preset = h264_qsv.presetEnum.fast;
                    break;
                case AvcPresets.faster:
                    h264Qsv.preset = h264_qsv.presetEnum.medium;
                    break;
                case AvcPresets.fast:
                    h264Qsv.preset = h264_qsv.presetEnum.slow;
                    break;
                case AvcPresets.medium:
                    h264Qsv.preset = h264_qsv.presetEnum.slower;
                    break;
                case AvcPresets.slow:
                    h264Qsv.preset = h264_qsv.presetEnum.veryslow;
                    break;
            }

            // Low power is only ever switched on. A false value leaves the ffmpeg option at its
            // default rather than forcing it off.
            if (parameters.LowPowerEncoding)
            {
                h264Qsv.low_power = true;
            }

            return true;
        }

        /// <summary>
        /// Returns the level number times ten, for example AvcLevel41 gives 41 and AvcLevel5 gives
        /// 50. Level 1b gets 9. A null or unlisted level throws ArgumentException.
        /// </summary>
        private int GetMfxLevel(AvcLevels? level)
        {
            return level switch
            {
                AvcLevels.AvcLevel1 => 10,
                AvcLevels.AvcLevel1b => 9,
                AvcLevels.AvcLevel11 => 11,
                AvcLevels.AvcLevel12 => 12,
                AvcLevels.AvcLevel13 => 13,
                AvcLevels.AvcLevel2 => 20,
                AvcLevels.AvcLevel21 => 21,
                AvcLevels.AvcLevel22 => 22,
                AvcLevels.AvcLevel3 => 30,
                AvcLevels.AvcLevel31 => 31,
                AvcLevels.AvcLevel32 => 32,
                AvcLevels.AvcLevel4 => 40,
                AvcLevels.AvcLevel41 => 41,
                AvcLevels.AvcLevel42 => 42,
                AvcLevels.AvcLevel5 => 50,
                AvcLevels.AvcLevel51 => 51,
                AvcLevels.AvcLevel52 => 52,
                AvcLevels.AvcLevel6 => 60,
                AvcLevels.AvcLevel61 => 61,
                AvcLevels.AvcLevel62 => 62,
                _ => throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "{0}: Invalid level param: {1}", GetType().Name, level))
            };
        }
        
        /// <summary>
        /// The choice uses the codec's own CodecDeviceInfo. DxVa and D3d11va go to the Windows
        /// helper, and every other framework, VaApi included, goes to the VA device helper, whose
        /// result is returned as is.
        /// </summary>
        public override bool SetupHardwareDeviceForFiltering(
            VideoEncoderBase codecBase,
            EncoderParametersBase? parameters,
            FfmpegCommand command
        )
        {
            var codec = (VideoEncoderH264Qsv) codecBase;
            if (codec.CodecDeviceInfo.HardwareContextFramework ==
                SecondaryFrameworks.DxVa
                || codec.CodecDeviceInfo.HardwareContextFramework ==
                SecondaryFrameworks.D3d11va)
            {
                return QsvDecoderCommandsWindows.SetupHardwareDeviceForFiltering(codecBase, parameters, command);
            }

            return QsvDecoderCommandsVaDevice.SetupHardwareDeviceForFiltering(codecBase, parameters, command);
        }
    }
}
