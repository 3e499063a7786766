/*
 * Abstract base for H.263 video decoders that fixes the media type and keeps the profile and level
 * list the decoder was built with. The constructor passes that list's profile-level information to
 * VideoDecoderBase, then derives SupportedProfiles and SupportedLevels from the same list.
 */
#nullable disable

using System.Collections.Generic;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using MediaBrowser.Model.Serialization;

namespace Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders
{
    public abstract class VideoDecoderH263Base : VideoDecoderBase
    {
        /// <summary>
        /// A null profile list gives the base null profile information, while ProfilesWithLevel
        /// falls back to an empty list.
        /// </summary>
        protected VideoDecoderH263Base(
            H263ProfileWithLevelList profilesWithLevel,
            ICodecDeviceInfo codecDeviceInfo,
            IVideoCodecCommands commandGenerator = null)
            : base(commandGenerator, profilesWithLevel?.GetProfileLevelInformation(), codecDeviceInfo)
        {
            ProfilesWithLevel = profilesWithLevel ?? new H263ProfileWithLevelList();
            SupportedProfiles = ProfilesWithLevel.GetProfiles();
            SupportedLevels = ProfilesWithLevel.GetMaxAndLowerLevels();
        }

        public override VideoMediaTypes VideoMediaType => VideoMediaTypes.h263;

        /// <summary>
        /// Marked to be skipped by the serializer, so the derived lists below stand for this data
        /// when the decoder is serialized.
        /// </summary>
        [IgnoreDataMember]
        public H263ProfileWithLevelList ProfilesWithLevel { get; }

        public IReadOnlyList<H263Profiles> SupportedProfiles { get;  }

        public IReadOnlyList<H263Levels> SupportedLevels { get; }
    }
}
