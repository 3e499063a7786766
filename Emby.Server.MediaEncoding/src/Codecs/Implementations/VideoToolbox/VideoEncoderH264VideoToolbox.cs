/*
 * Describes the VideoToolbox H.264 hardware encoder and turns transcoding demands into ffmpeg
 * output options for it. The constructor hands the base a VideoToolbox device description, a
 * profile-level list built from ProfileLevelMap and a VideoToolboxH264Commands generator.
 * CreateEncoderParameters produces EncoderParametersH264VideoToolbox, and the nested command class
 * casts back to that type, so the two must stay paired. SetEncoderParameters picks a profile
 * through CalcProfile and writes it, along with rate and frame-rate settings, onto the first video
 * stream of the first output.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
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

namespace Emby.Server.MediaEncoding.Codecs.Implementations.VideoToolbox;

public sealed class VideoEncoderH264VideoToolbox : VideoEncoderH264Base
{
    /// <summary>
    /// Builds a new map on every read, so callers never share one instance. Each of the three
    /// profiles is capped at level 5.2.
    /// </summary>
    private static AvcProfileWithLevelList ProfileLevelMap
    {
        get
        {
            AvcProfileWithLevelList map = new();

            map.Add(AvcProfiles.AvcProfileConstrainedBaseline, AvcLevels.AvcLevel52);
            map.Add(AvcProfiles.AvcProfileMain, AvcLevels.AvcLevel52);
            map.Add(AvcProfiles.AvcProfileHigh, AvcLevels.AvcLevel52);

            return map;
        }
    }

    public VideoEncoderH264VideoToolbox()
        : base(new VideoToolboxDeviceInfo(), new AvcProfileWithLevelList(ProfileLevelMap), new VideoToolboxH264Commands())
    {
        Name = "VideoToolbox H.264";
    }

    public override string SecondaryFrameworkCodec => "exp";

    public override bool IsHardwareCodec => true;

    public override Emby.Ffmpeg.Model.Features.Encoders.VideoEncoderBase? CreateFfmpegEncoder()
    {
        return new h264_videotoolbox();
    }

    public override SecondaryFrameworks SecondaryFramework => SecondaryFrameworks.VideoToolbox;

    public override string FrameworkCodec => "h264_videotoolbox";

    /// <summary>
    /// A new read-only list is made on each access, and only VideoToolbox decoders are listed as
    /// compatible with this encoder.
    /// </summary>
    public override IReadOnlyList<SecondaryFrameworks> CompatibleDecoderFrameworks => new List<SecondaryFrameworks>
    {
        SecondaryFrameworks.VideoToolbox
    }.AsReadOnly();

    public override bool SupportsParameters => true;

    /// <summary>
    /// Ignores the context and always returns a new parameter object of the type
    /// SetEncoderParameters expects.
    /// </summary>
    public override EncoderParametersBase? CreateEncoderParameters(CodecParameterContext parameterContext)
    {
        return new EncoderParametersH264VideoToolbox();
    }

    public sealed class VideoToolboxH264Commands : VideoEncoderCommandsH264
    {
        public override bool SetEncoderParameters(FfmpegCommand command, VideoEncoderBase codecBase, EncoderParametersBase encoderParameters, DemandsList demands, VideoOutputDemand demand)
        {
            // These casts throw InvalidCastException if the parameters or the codec belong to a
            // different encoder type.
            EncoderParametersH264VideoToolbox parameters = (EncoderParametersH264VideoToolbox)encoderParameters;
            OutputStreamVideo video = command.Output0.Video0;
            VideoEncoderH264VideoToolbox encoder = (VideoEncoderH264VideoToolbox)codecBase;

            AvcProfiles? profile = CalcProfile(encoder, parameters, demand);

            // When CalcProfile yields null, no profile option is written at all.
            if (profile != null)
            {
                // The strings are the H.264 profile_idc numbers: 66 for Constrained Baseline, 77
                // for Main and 100 for High.
                switch (profile.Value)
                {
                    case AvcProfiles.AvcProfileConstrainedBaseline:
                        video.Options.profile = "66";
                        break;
                    case AvcProfiles.AvcProfileMain:
                        video.Options.profile = "77";
                        break;
                    case AvcProfiles.AvcProfileHigh:
                        video.Options.profile = "100";
                        break;
                    default:
                        // Any other profile that CalcProfile returns raises an exception here
                        // instead of being passed through.
                        throw new ArgumentException($"{GetType().Name}: Invalid profile param: {profile}");
                }
            }

            // Rate settings are left unset when no bit rate is requested. For example, 4,000,000
            // bps gives maxrate 4,000,000, bufsize 8,000,000 (twice the rate) and a video bitrate
            // of 4,000,000.
            if (demand.RequestedBitRate != null)
            {
                video.Options.maxrate = demand.RequestedBitRate.Value.bps;
                video.Options.bufsize = (int)(demand.RequestedBitRate.Value.bps * 2);
                video.Options.VideoBitrate = demand.RequestedBitRate.Value.bps;
            }

            if (demand.RequestedFrameRate != null)
            {
                // Invariant culture writes a fractional rate such as 29.97 with a dot, whatever
                // the server locale.
                video.Options.r = demand.RequestedFrameRate.Value.ToString(CultureInfo.InvariantCulture);
            }

            // Always reports success; an unusable profile surfaces as an exception instead of
            // false.
            return true;
        }
    }
}
