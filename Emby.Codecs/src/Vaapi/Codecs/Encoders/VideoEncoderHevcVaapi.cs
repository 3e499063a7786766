/*
 * Defines the HEVC encoder that runs through VAAPI. Its name, description, codec tag and device
 * come from IVaapiCodecInfo, and it creates the hevc_vaapi ffmpeg encoder. Only VAAPI decoders are
 * listed as compatible, and no encoder parameter object is offered. The nested VaapiHevcCommands
 * maps a video output demand's bitrate and frame rate onto ffmpeg options and hands hardware
 * filter device setup to VaapiDecoderCommands.
 */
using System.Collections.Generic;
using System.Globalization;
using Emby.Ffmpeg.Lib.VideoEncoders;
using Emby.Ffmpeg.Model;
using Emby.Codecs.Vaapi.Codecs.Decoders;
using Emby.Codecs.Vaapi.Interfaces;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Parameters;
using Emby.Server.MediaEncoding.Encoder.Demands;
using Emby.Server.MediaEncoding.Encoder.Demands.Output;
using MediaBrowser.Controller.MediaEncoding;

namespace Emby.Codecs.Vaapi.Codecs.Encoders;

/// <inheritdoc />
public sealed class VideoEncoderHevcVaapi : VideoEncoderHevcBase, IVaapiCodec
{
    /// <summary>
    /// The base receives a new VaapiHevcCommands, so this encoder's command work runs through the
    /// nested class below rather than the codec info's command generator.
    /// </summary>
    public VideoEncoderHevcVaapi(IVaapiCodecInfo vaapiCodecInfo, HevcProfileWithLevelList profilesWithLevel,
        HevcHighProfileWithLevelList profilesWithLevelHigh, List<ColorFormats> colorFormats) : base(
        vaapiCodecInfo.DeviceInfo, profilesWithLevel, profilesWithLevelHigh, new VaapiHevcCommands())
    {
        Name = vaapiCodecInfo.Name;
        SecondaryFrameworkCodec = vaapiCodecInfo.SecondaryCodecTag;
        VaapiCodecInfo = vaapiCodecInfo;
        Description = vaapiCodecInfo.Description;
        SupportedColorFormats = colorFormats.AsReadOnly();
        IsEnabledByDefault = Vaapi.VaapiEncodersEnableByDefault;
        // Adapter 0 ranks at the encoder base priority and adapter 1 one below it.
        DefaultPriority = Vaapi.VaapiEncodersDefaultBasePriority - vaapiCodecInfo.DeviceInfo.Adapter;
    }

    /// <inheritdoc />
    public override bool IsEnabledByDefault { get; }

    /// <inheritdoc />
    public override int DefaultPriority { get; }
    
    /// <inheritdoc />
    public IVaapiCodecInfo VaapiCodecInfo { get; }
    

    /// <inheritdoc />
    public override Ffmpeg.Model.Features.Encoders.VideoEncoderBase CreateFfmpegEncoder()
    {
        // A new encoder object is returned per call.
        return new hevc_vaapi();
    }

    /// <inheritdoc />
    public override SecondaryFrameworks SecondaryFramework => SecondaryFrameworks.VaApi;

    /// <inheritdoc />
    public override string FrameworkCodec => "hevc_vaapi";

    /// <inheritdoc />
    public override string SecondaryFrameworkCodec { get; }

    /// <inheritdoc />
    public override bool IsHardwareCodec => true;
    
    /// <inheritdoc />
    public override IReadOnlyList<HevcPresets> SupportedPresets => PresetList.AsReadOnly();
    
    /// <inheritdoc />
    public override IReadOnlyList<SecondaryFrameworks> CompatibleDecoderFrameworks =>
        new List<SecondaryFrameworks> { SecondaryFrameworks.VaApi }.AsReadOnly();

    /// <inheritdoc />
    public override bool SupportsParameters => false;


    /// <inheritdoc />
    public override EncoderParametersBase? CreateEncoderParameters(CodecParameterContext parameterContext)
    {
        // No parameter object is built, in line with SupportsParameters being false.
        return null;
    }

    /// <inheritdoc />
    public class VaapiHevcCommands : VideoEncoderCommandsHevc
    {
        /// <inheritdoc />
        public override bool SetEncoderParameters(FfmpegCommand command, VideoEncoderBase codecBase,
            EncoderParametersBase encoderParameters, DemandsList demands, VideoOutputDemand demand)
        {
            // All options below go on the first video stream of the first output.
            var outputVideo = command.Output0.Video0;

            // With no requested bitrate, none of the three rate options is set, and ffmpeg's own
            // rate defaults apply.
            if (demand.RequestedBitRate is not null)
            {
                outputVideo.Options.VideoBitrate = demand.RequestedBitRate.Value.bps;
                outputVideo.Options.maxrate = demand.RequestedBitRate.Value.bps;
                // maxrate equals the target, and the buffer is twice the target: 4,000,000 bps
                // gives maxrate 4,000,000 and bufsize 8,000,000.
                outputVideo.Options.bufsize = (int)(demand.RequestedBitRate.Value.bps * 2);
            }

            if (demand.RequestedFrameRate.HasValue)
            {
                // The invariant culture keeps a period as the decimal separator, so 29.97 is never
                // written as 29,97 under another server locale.
                outputVideo.Options.r = demand.RequestedFrameRate.Value.ToString(CultureInfo.InvariantCulture);
            }

            // Returns true whether or not either demand was present.
            return true;
        }

        /// <inheritdoc />
        public override bool SetupHardwareDeviceForFiltering(VideoEncoderBase codecBase,
            EncoderParametersBase parameters,
            FfmpegCommand? command)
        {
            // Filter device setup is shared with VaapiDecoderCommands rather than duplicated here.
            return VaapiDecoderCommands.SetupHardwareDeviceForFiltering(codecBase, parameters, command);
        }
    }


    /// <summary>
    /// A new list is built on each access, so SupportedPresets wraps a fresh copy every time. The
    /// order runs from veryslow to veryfast.
    /// </summary>
    private static List<HevcPresets> PresetList =>
        new()
        {
            HevcPresets.veryslow,
            HevcPresets.slower,
            HevcPresets.slow,
            HevcPresets.medium,
            HevcPresets.fast,
            HevcPresets.faster,
            HevcPresets.veryfast,
        };
}
