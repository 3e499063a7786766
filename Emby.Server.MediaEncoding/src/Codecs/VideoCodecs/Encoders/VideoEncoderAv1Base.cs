/*
 * Base class for AV1 video encoders: it fixes the media type to AV1 and turns an optional AV1
 * profile list into the generic profile and level information handed to the base encoder. Its
 * transcoding demand check returns the base class's verdict.
 */
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Encoder.Demands;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Parameters;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
namespace Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;

public abstract class VideoEncoderAv1Base : VideoEncoderBase
{
    /// <summary>
    /// A null profile list passes null on as the profile and level information.
    /// </summary>
    protected VideoEncoderAv1Base(ICodecDeviceInfo codecDeviceInfo, Av1ProfileWithLevelList? profilesWithLevel = null, IVideoEncoderCommands? commandGenerator = null) : base(commandGenerator, profilesWithLevel?.GetProfileLevelInformation(), codecDeviceInfo)
    {
    }

    public override VideoMediaTypes VideoMediaType => VideoMediaTypes.av1;

    public override bool CheckTranscodingDemands(DemandsList demands, EncoderParametersBase? parameters, ValidationLog log)
    {
        if (!base.CheckTranscodingDemands(demands, parameters, log))
        {
            return false;
        }

        return true;
    }
}
