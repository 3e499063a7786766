/*
 * Pairs a codec profile enum value with a level enum value, and declares one closed subclass for
 * each codec family. ToString renders both values through the GetDescription helper as "profile:
 * level". The subclasses add nothing but a public (profile, level) constructor.
 * ProfileWithLevelList relies on that constructor when it creates entries by reflection.
 */
using System;
using Emby.Server.MediaEncoding.Codecs.Common.Enums;
using Emby.Server.MediaEncoding.Codecs.Common.Helpers;

namespace Emby.Server.MediaEncoding.Codecs.Common.Types
{
    public class ProfileWithLevel<TP, TL>
        where TP : Enum
        where TL : Enum
    {
        public ProfileWithLevel(TP profile, TL level)
        {
            Profile = profile;
            Level = level;
        }

        public TP Profile { get; }

        public TL Level { get; }

        public override string ToString() => $"{Profile.GetDescription()}: {Level.GetDescription()}";
    }

    /// <summary>
    /// Keep this constructor's signature as (profile, level). The list's Add(profile, level) finds
    /// it through Activator.CreateInstance at run time, so a mismatch fails only when Add is
    /// called. Each sibling class below follows the same rule.
    /// </summary>
    public class AvcProfileWithLevel : ProfileWithLevel<AvcProfiles, AvcLevels>
    {
        public AvcProfileWithLevel(AvcProfiles profile, AvcLevels level)
            : base(profile, level)
        {
        }
    }

    public class HevcProfileWithLevel : ProfileWithLevel<HevcProfiles, HevcLevels>
    {
        public HevcProfileWithLevel(HevcProfiles profile, HevcLevels level)
            : base(profile, level)
        {
        }
    }

    public class H263ProfileWithLevel : ProfileWithLevel<H263Profiles, H263Levels>
    {
        public H263ProfileWithLevel(H263Profiles profile, H263Levels level)
            : base(profile, level)
        {
        }
    }

    public class Mpeg2ProfileWithLevel : ProfileWithLevel<Mpeg2Profiles, Mpeg2Levels>
    {
        public Mpeg2ProfileWithLevel(Mpeg2Profiles profile, Mpeg2Levels level)
            : base(profile, level)
        {
        }
    }

    public class Mpeg4ProfileWithLevel : ProfileWithLevel<Mpeg4Profiles, Mpeg4Levels>
    {
        public Mpeg4ProfileWithLevel(Mpeg4Profiles profile, Mpeg4Levels level)
            : base(profile, level)
        {
        }
    }

    public class Vp8ProfileWithLevel : ProfileWithLevel<Vp8Profiles, Vp8Levels>
    {
        public Vp8ProfileWithLevel(Vp8Profiles profile, Vp8Levels level)
            : base(profile, level)
        {
        }
    }

    public class Vp9ProfileWithLevel : ProfileWithLevel<Vp9Profiles, Vp9Levels>
    {
        public Vp9ProfileWithLevel(Vp9Profiles profile, Vp9Levels level)
            : base(profile, level)
        {
        }
    }

    public class Vc1ProfileWithLevel : ProfileWithLevel<Vc1Profiles, Vc1Levels>
    {
        public Vc1ProfileWithLevel(Vc1Profiles profile, Vc1Levels level)
            : base(profile, level)
        {
        }
    }
}
