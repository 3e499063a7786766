/*
 * Describes the HEVC Quick Sync hardware encoder and decides which decoders may feed it. The
 * constructor takes identity, device and defaults from the codec info but always uses its own
 * nested QsvHevcCommands as command generator. When the server considers a decoder,
 * SupportsDecoderCore rejects any pairing on a different GPU or hardware context. QsvHevcCommands
 * then writes bitrate and frame rate onto the first output video stream. For filtering, it hands
 * device setup to the Windows helper or the DRM-node helper, depending on the encoder's hardware
 * context framework.
 */
using System.Collections.Generic;
using System.Globalization;
using Emby.Codecs.QuickSync.Codecs.Common;
using Emby.Codecs.QuickSync.Codecs.Decoders;
using Emby.Codecs.QuickSync.Interfaces;
using Emby.Codecs.Vaapi.Interfaces;
using Emby.Ffmpeg.Lib.VideoEncoders;
using Emby.Ffmpeg.Model;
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
using MediaBrowser.Model.Extensions;

namespace Emby.Codecs.QuickSync.Codecs.Encoders
{
    public sealed class VideoEncoderHevcQsv : VideoEncoderHevcBase, IQsvCodec
    {
        /// <summary>
        /// The command generator in the codec info is not used here; each encoder instance gets its
        /// own QsvHevcCommands.
        /// </summary>
        public VideoEncoderHevcQsv(IQsvCodecInfo qsvCodecInfo, HevcProfileWithLevelList profilesWithLevel, HevcHighProfileWithLevelList profilesWithLevelHigh) :
            base(qsvCodecInfo.DeviceInfo, profilesWithLevel, profilesWithLevelHigh, new QsvHevcCommands())
        {
            Name = qsvCodecInfo.Name;
            SecondaryFrameworkCodec = qsvCodecInfo.SecondaryCodecTag;
            QsvCodecInfo = qsvCodecInfo;

            Description = qsvCodecInfo.Description;

            SupportedColorFormats = QsvColorHelper.GetColorFormatsFromProfiles<HevcProfileWithLevel, HevcProfiles, HevcLevels>(profilesWithLevel);

            IsEnabledByDefault = QuickSync.QsvEncodersEnableByDefault;
            // This uses the encoder base priority, lowered by one per adapter index and shifted by
            // PriorityOffset.
            DefaultPriority = QuickSync.QsvEncodersDefaultBasePriority - qsvCodecInfo.DeviceInfo.Adapter + qsvCodecInfo.PriorityOffset;
        }

        public override bool IsEnabledByDefault { get; }

        public override int DefaultPriority { get; }

        public IQsvCodecInfo QsvCodecInfo { get; }

        public override Emby.Ffmpeg.Model.Features.Encoders.VideoEncoderBase CreateFfmpegEncoder()
        {
            return new hevc_qsv();
        }

        public override SecondaryFrameworks SecondaryFramework => SecondaryFrameworks.QuickSync;
        public override string FrameworkCodec => "hevc_qsv";
        public override string SecondaryFrameworkCodec { get; }
        public override bool IsHardwareCodec => true;

        /// <summary>
        /// Both this property and PresetList build a fresh list on each call, so one caller's copy
        /// never affects another's.
        /// </summary>
        public override IReadOnlyList<HevcPresets> SupportedPresets => PresetList.AsReadOnly();

        private static List<HevcPresets> PresetList => new List<HevcPresets>()
        {
            HevcPresets.veryfast,
            HevcPresets.faster,
            HevcPresets.fast,
            HevcPresets.medium,
            HevcPresets.slow,
            HevcPresets.slower,
            HevcPresets.veryslow,
        };

        /// <summary>
        /// Decoders from these frameworks may feed the encoder; SupportsDecoderCore still checks
        /// that they sit on the same device.
        /// </summary>
        public override IReadOnlyList<SecondaryFrameworks> CompatibleDecoderFrameworks
        {
            get
            {
                return new List<SecondaryFrameworks>()
                {
                    SecondaryFrameworks.QuickSync,
                    SecondaryFrameworks.D3d11va,
                    SecondaryFrameworks.D3d12va,
                    SecondaryFrameworks.VaApi,
                    SecondaryFrameworks.DxVa,
                }.AsReadOnly();
            }
        }

        /// <summary>
        /// Without parameter support, CreateEncoderParameters returns null, so the command methods
        /// below receive null parameters; they pass them on but never read them.
        /// </summary>
        public override bool SupportsParameters => false;

        public override EncoderParametersBase CreateEncoderParameters(CodecParameterContext parameterContext)
        {
            return null;
        }

        /// <summary>
        /// Level 5.1 is the default level the base class uses for this encoder.
        /// </summary>
        protected override HevcLevels DefaultHevcLevel => HevcLevels.HevcLevel51;

        protected override bool SupportsDecoderCore(DemandsList demands, VideoDecoderBase decoder, ValidationLog log)
        {
            if (decoder is IQsvCodec decoderBase)
            {
                // Both DrmNode and Adapter are compared, so a Quick Sync decoder must match the
                // encoder on whichever kind of device identity the platform uses.
                if (decoderBase.QsvCodecInfo.DeviceInfo.DrmNode != QsvCodecInfo.DeviceInfo.DrmNode)
                {
                    log.AddNoMatch($"Decoder is from a different gpu ({decoderBase.QsvCodecInfo.DeviceInfo.DrmNode}) than the encoder ({QsvCodecInfo.DeviceInfo.DrmNode}).");
                    return false;
                }

                if (decoderBase.QsvCodecInfo.DeviceInfo.Adapter != QsvCodecInfo.DeviceInfo.Adapter)
                {
                    log.AddNoMatch($"Decoder is from a different gpu ({decoderBase.QsvCodecInfo.DeviceInfo.Adapter}) than the encoder ({QsvCodecInfo.DeviceInfo.Adapter}).");
                    return false;
                }

                // A decoder on the same adapter is still rejected if its hardware context
                // framework differs, for example D3d11va against DxVa.
                if (decoderBase.QsvCodecInfo.DeviceInfo.HardwareContextFramework != QsvCodecInfo.DeviceInfo.HardwareContextFramework)
                {
                    log.AddNoMatch($"The Direct3D version of the decoder does not match the encoder");
                    return false;
                }
            }

            // A VAAPI decoder is checked by DRM node only, and only when the encoder has one; with
            // an empty encoder DrmNode, any VAAPI decoder passes.
            if (decoder is IVaapiCodec vaapiCodec)
            {
                if (QsvCodecInfo.DeviceInfo.DrmNode.IsNotEmpty() && vaapiCodec.VaapiCodecInfo.DeviceInfo.DrmNode != QsvCodecInfo.DeviceInfo.DrmNode)
                {
                    log.AddNoMatch($"VAAPI Decoder is from a different gpu ({vaapiCodec.VaapiCodecInfo.DeviceInfo.DrmNode}) than the encoder ({QsvCodecInfo.DeviceInfo.DrmNode}).");
                    return false;
                }
            }
            else if (decoder.CodecDeviceInfo?.HardwareContextFramework != QsvCodecInfo.DeviceInfo.HardwareContextFramework)
            {
                // Every other decoder, Quick Sync ones included, must report the encoder's
                // hardware context framework, so a D3d12va decoder is turned away by a D3d11va
                // encoder.
                log.AddNoMatch($"The Direct3D version of the decoder does not match the encoder");
                return false;
            }

            return true;
        }

        public class QsvHevcCommands : VideoEncoderCommandsHevc
        {
            /// <summary>
            /// Only bitrate and frame rate are applied. maxrate is capped at the target, and the
            /// buffer holds twice the target: 4,000,000 bps gives a bufsize of 8,000,000.
            /// </summary>
            public override bool SetEncoderParameters(FfmpegCommand command, VideoEncoderBase codecBase, EncoderParametersBase encoderParameters, DemandsList demands, VideoOutputDemand demand)
            {
                var outputStream = command.Output0.Video0;
                if (demand.RequestedBitRate.HasValue)
                {
                    outputStream.Options.VideoBitrate = demand.RequestedBitRate.Value.bps;
                    outputStream.Options.maxrate = demand.RequestedBitRate.Value.bps;
                    outputStream.Options.bufsize = (int) (demand.RequestedBitRate.Value.bps * 2);
                }
                if (demand.RequestedFrameRate.HasValue)
                {
                    // Invariant culture keeps a period as the decimal separator whatever the
                    // server locale, as in 29.97.
                    outputStream.Options.r = demand.RequestedFrameRate.Value.ToString(CultureInfo.InvariantCulture);
                }
                return true;
            }

            public override bool SetupHardwareDeviceForFiltering(VideoEncoderBase codecBase, EncoderParametersBase parameters, FfmpegCommand command)
            {
                // D3D9 and D3D11 contexts pick the device by adapter index. Every other framework
                // picks it by DRM node.
                var thisCodec = (VideoEncoderHevcQsv)codecBase;
                if (thisCodec.CodecDeviceInfo.HardwareContextFramework == SecondaryFrameworks.DxVa || thisCodec.CodecDeviceInfo.HardwareContextFramework == SecondaryFrameworks.D3d11va)
                {
                    // The Windows helper throws an ArgumentException for adapter indices outside 0
                    // to 3.
                    return QsvDecoderCommandsWindows.SetupHardwareDeviceForFiltering(codecBase, parameters, command);
                }

                // The DRM-node path also receives D3d12va and VaApi contexts.
                return QsvDecoderCommandsVaDevice.SetupHardwareDeviceForFiltering(codecBase, parameters, command);
            }
        }
    }
}
