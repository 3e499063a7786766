/*
 * Describes codec profile and level combinations. ProfileInformation and ProfileLevelInformation
 * are immutable descriptive records. ProfileWithLevel pairs a profile enum with a level enum, and
 * one subclass per codec fixes the two enum types. ProfileWithLevelList holds such pairs and
 * answers queries by profile, by bit depth and by level rank. Levels are ranked by their
 * GetOrdinal value, with a null ordinal counting as lowest.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;

namespace Emby.Media.Model.Types
{
    public class ProfileInformation
    {
        public ProfileInformation(string shortName, string description, string details, string id,
            IEnumerable<int> bitDepths)
        {
            ShortName = shortName;
            Description = description;
            Details = details;
            Id = id;
            // The bit depths are copied into a new list before being wrapped read-only, so later
            // changes to the source sequence do not show here. A null sequence makes ToList throw.
            BitDepths = bitDepths.ToList().AsReadOnly();
        }

        public string ShortName { get; }
        public string Description { get; }
        public string Details { get; }
        public string Id { get; }
        public ReadOnlyCollection<int> BitDepths { get; }

        public override string ToString()
        {
            // Falls back to ShortName only when Description is null; an empty Description still
            // wins.
            return Description ?? ShortName;
        }
    }

    /// <summary>
    /// Joins one profile description with one level description; GetProfileLevelInformation builds
    /// these.
    /// </summary>
    public class ProfileLevelInformation
    {
        public ProfileLevelInformation(ProfileInformation profile, LevelInformation level)
        {
            Profile = profile;
            Level = level;
        }

        public ProfileInformation Profile { get; }
        public LevelInformation Level { get; }

        public override string ToString()
        {
            return $"Profile: {Profile} - Level: {Level}";
        }
    }

    /// <summary>
    /// Both type arguments must be enums, so ToString can call GetDescription on each.
    /// </summary>
    public class ProfileWithLevel<TP, TL> where TP : Enum where TL : Enum
    {
        public ProfileWithLevel(TP profile,TL level)
        {
            Profile = profile;
            Level = level;
        }

        public TP Profile { get; }
        public TL Level { get; }

        public override string ToString()
        {
            return $"{Profile.GetDescription()}: {Level.GetDescription()}";
        }
    }

    /// <summary>
    /// Each codec subclass has a public (profile, level) constructor, which
    /// ProfileWithLevelList.Add needs to build elements.
    /// </summary>
    public class AvcProfileWithLevel : ProfileWithLevel<AvcProfiles, AvcLevels>
    {
        public AvcProfileWithLevel(AvcProfiles profile, AvcLevels level) : base(profile, level)
        {
        }
    }

    public class HevcProfileWithLevel : ProfileWithLevel<HevcProfiles, HevcLevels>
    {
        public HevcProfileWithLevel(HevcProfiles profile, HevcLevels level) : base(profile, level)
        {
        }
    }

    public class HevcHighProfileWithLevel : ProfileWithLevel<HevcProfiles, HevcLevelsHigh>
    {
        public HevcHighProfileWithLevel(HevcProfiles profile, HevcLevelsHigh level) : base(profile, level)
        {
        }
    }

    public class H263ProfileWithLevel : ProfileWithLevel<H263Profiles, H263Levels>
    {
        public H263ProfileWithLevel(H263Profiles profile, H263Levels level) : base(profile, level)
        {
        }
    }

    public class Mpeg2ProfileWithLevel : ProfileWithLevel<Mpeg2Profiles, Mpeg2Levels>
    {
        public Mpeg2ProfileWithLevel(Mpeg2Profiles profile, Mpeg2Levels level) : base(profile, level)
        {
        }
    }

    public class Mpeg4ProfileWithLevel : ProfileWithLevel<Mpeg4Profiles, Mpeg4Levels>
    {
        public Mpeg4ProfileWithLevel(Mpeg4Profiles profile, Mpeg4Levels level) : base(profile, level)
        {
        }
    }

    public class Vp8ProfileWithLevel : ProfileWithLevel<Vp8Profiles, Vp8Levels>
    {
        public Vp8ProfileWithLevel(Vp8Profiles profile, Vp8Levels level) : base(profile, level)
        {
        }
    }

    public class Vp9ProfileWithLevel : ProfileWithLevel<Vp9Profiles, Vp9Levels>
    {
        public Vp9ProfileWithLevel(Vp9Profiles profile, Vp9Levels level) : base(profile, level)
        {
        }
    }

    public class Av1ProfileWithLevel : ProfileWithLevel<Av1Profiles, Av1Levels>
    {
        public Av1ProfileWithLevel(Av1Profiles profile, Av1Levels level) : base(profile, level)
        {
        }
    }

    public class Vc1ProfileWithLevel : ProfileWithLevel<Vc1Profiles, Vc1Levels>
    {
        public Vc1ProfileWithLevel(Vc1Profiles profile, Vc1Levels level) : base(profile, level)
        {
        }
    }

    /// <summary>
    /// TP and TL are constrained to struct enums so that GetMaxLevel can return a nullable TL.
    /// </summary>
    public class ProfileWithLevelList<T, TP, TL> : List<T>
        where T : ProfileWithLevel<TP, TL> where TP : struct, Enum where TL : struct, Enum
    {
        public ProfileWithLevelList()
        {
        }

        public ProfileWithLevelList(IEnumerable<T> list) : base(list)
        {
        }

        public void Add(TP profile, TL level)
        {
            // Activator builds T through a public constructor that takes (TP, TL), and throws if T
            // has none. Duplicates are not checked, so adding the same profile twice leaves two
            // entries.
            var x = (T) Activator.CreateInstance(typeof(T),profile, level);
            Add(x);
        }

        public bool ContainsProfile(TP profile)
        {
            // Equals(object, object) boxes both enums and matches on equal values.
            return this.Any(p => Equals(p.Profile, profile));
        }

        public bool HasProfileWithBitDepth(int bitDepth)
        {
            // True when any entry's profile reports support for the given bit depth through
            // SupportsBitDepth.
            return this.Any(p => p.Profile.SupportsBitDepth(bitDepth));
        }

        /// <summary>
        /// With duplicate profiles the first entry's level is returned.
        /// </summary>
        public TL GetLevel(TP profile)
        {
            // First throws InvalidOperationException when no entry has the profile, so check
            // ContainsProfile beforehand.
            return this.First(p => Equals(p.Profile, profile)).Level;
        }

        public void RemoveProfile(TP profile)
        {
            // Removes every entry for that profile, not just the first.
            RemoveAll(p => Equals(p.Profile, profile));
        }

        public TL? GetMaxLevel()
        {
            // A null ordinal sorts as -1. Ties keep list order because OrderByDescending is
            // stable. For example, entries with ordinals 2, 5 and null return the level with 5. An
            // empty list returns null.
            var maxLevel = this.OrderByDescending(e => e.Level.GetOrdinal() ?? -1).FirstOrDefault();
            return maxLevel?.Level;
        }

        public IReadOnlyList<TL> GetMaxAndLowerLevels()
        {
            var max = GetMaxLevel();
            // The ordinal is null when the list is empty or when the top level has no ordinal;
            // either way the result is an empty list.
            var maxOrdinal = max?.GetOrdinal();
            if (maxOrdinal == null)
                return new List<TL>().AsReadOnly();
            // Returns every defined TL value whose ordinal is between 0 and the maximum, in
            // ascending order, not only the levels in this list. For example, a maximum ordinal of
            // 3 yields the values ranked 0 to 3.
            return Enum.GetValues(typeof(TL)).Cast<TL>()
                .Where(e => IsInsideOrdinalRange(e, 0, maxOrdinal.Value))
                .OrderBy(e => e.GetOrdinal() ?? -1)
                .ToList();
        }

        public IReadOnlyList<TP> GetProfiles()
        {
            // Profiles come back in list order, with duplicates kept.
            return this.Select(e => e.Profile).ToList().AsReadOnly();
        }

        public IList<ProfileLevelInformation> GetProfileLevelInformation()
        {
            var retVal = new List<ProfileLevelInformation>();
            foreach (var profile in this)
            {
                // Descriptive objects are built on each call from the enum values through their
                // extension methods, in list order.
                var profileInfo = profile.Profile.CreateProfileInformation();
                var levelInfo = profile.Level.CreateLevelInformation();
                var profileLevel = new ProfileLevelInformation(profileInfo, levelInfo);
                retVal.Add(profileLevel);
            }

            return retVal;
        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            // One line per entry, each ending in a newline; an empty list gives an empty string.
            foreach (var profile in this) sb.AppendLine(profile.ToString());
            return sb.ToString();
        }

        /// <summary>
        /// Both bounds are inclusive, and a level without an ordinal is always outside the range.
        /// </summary>
        private bool IsInsideOrdinalRange(TL level, int lowerBound, int upperBound)
        {
            var ordinal = level.GetOrdinal();
            return ordinal != null && ordinal.Value >= lowerBound && ordinal.Value <= upperBound;
        }
    }

    /// <summary>
    /// The concrete list types fix all three type arguments for each codec.
    /// </summary>
    public class AvcProfileWithLevelList : ProfileWithLevelList<AvcProfileWithLevel, AvcProfiles, AvcLevels>
    {
        public AvcProfileWithLevelList()
        {
        }

        public AvcProfileWithLevelList(IEnumerable<AvcProfileWithLevel> list) : base(list)
        {
        }
    }

    public class HevcProfileWithLevelList : ProfileWithLevelList<HevcProfileWithLevel, HevcProfiles, HevcLevels>
    {
        public HevcProfileWithLevelList()
        {
        }

        public HevcProfileWithLevelList(IEnumerable<HevcProfileWithLevel> list) : base(list)
        {
        }
    }

    /// <summary>
    /// HEVC high uses the same HevcProfiles enum as plain HEVC, but ranks levels with
    /// HevcLevelsHigh.
    /// </summary>
    public class
        HevcHighProfileWithLevelList : ProfileWithLevelList<HevcHighProfileWithLevel, HevcProfiles, HevcLevelsHigh>
    {
        public HevcHighProfileWithLevelList()
        {
        }

        public HevcHighProfileWithLevelList(IEnumerable<HevcHighProfileWithLevel> list) : base(list)
        {
        }
    }

    public class H263ProfileWithLevelList : ProfileWithLevelList<H263ProfileWithLevel, H263Profiles, H263Levels>
    {
        public H263ProfileWithLevelList()
        {
        }

        public H263ProfileWithLevelList(IEnumerable<H263ProfileWithLevel> list) : base(list)
        {
        }
    }

    public class Mpeg2ProfileWithLevelList : ProfileWithLevelList<Mpeg2ProfileWithLevel, Mpeg2Profiles, Mpeg2Levels>
    {
        public Mpeg2ProfileWithLevelList()
        {
        }

        public Mpeg2ProfileWithLevelList(IEnumerable<Mpeg2ProfileWithLevel> list) : base(list)
        {
        }
    }

    public class Mpeg4ProfileWithLevelList : ProfileWithLevelList<Mpeg4ProfileWithLevel, Mpeg4Profiles, Mpeg4Levels>
    {
        public Mpeg4ProfileWithLevelList()
        {
        }

        public Mpeg4ProfileWithLevelList(IEnumerable<Mpeg4ProfileWithLevel> list) : base(list)
        {
        }
    }

    public class Vp8ProfileWithLevelList : ProfileWithLevelList<Vp8ProfileWithLevel, Vp8Profiles, Vp8Levels>
    {
        public Vp8ProfileWithLevelList()
        {
        }

        public Vp8ProfileWithLevelList(IEnumerable<Vp8ProfileWithLevel> list) : base(list)
        {
        }
    }

    public class Vp9ProfileWithLevelList : ProfileWithLevelList<Vp9ProfileWithLevel, Vp9Profiles, Vp9Levels>
    {
        public Vp9ProfileWithLevelList()
        {
        }

        public Vp9ProfileWithLevelList(IEnumerable<Vp9ProfileWithLevel> list) : base(list)
        {
        }
    }

    public class Av1ProfileWithLevelList : ProfileWithLevelList<Av1ProfileWithLevel, Av1Profiles, Av1Levels>
    {
        public Av1ProfileWithLevelList()
        {
        }

        public Av1ProfileWithLevelList(IEnumerable<Av1ProfileWithLevel> list) : base(list)
        {
        }
    }

    public class Vc1ProfileWithLevelList : ProfileWithLevelList<Vc1ProfileWithLevel, Vc1Profiles, Vc1Levels>
    {
        public Vc1ProfileWithLevelList()
        {
        }

        public Vc1ProfileWithLevelList(IEnumerable<Vc1ProfileWithLevel> list) : base(list)
        {
        }
    }
}
