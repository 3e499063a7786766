/*
 * Keeps a list of profile-and-level entries for one codec and answers queries by profile or by
 * level ordinal. Entries come in through List<T>.Add, or through Add(profile, level), which builds
 * T by reflection. Level ordering relies on the GetOrdinal helper. A level with no ordinal sorts
 * lowest in GetMaxLevel and is left out of GetMaxAndLowerLevels. GetProfileLevelInformation turns
 * each entry into display objects through helper extensions. The closed subclasses fix the three
 * type arguments for each codec.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using Emby.Server.MediaEncoding.Codecs.Common.Enums;
using Emby.Server.MediaEncoding.Codecs.Common.Helpers;

namespace Emby.Server.MediaEncoding.Codecs.Common.Types
{
    public class ProfileWithLevelList<T, TP, TL> : List<T>
        where T : ProfileWithLevel<TP, TL>
        where TP : struct, Enum
        where TL : struct, Enum
    {
        public ProfileWithLevelList()
        {
        }

        public ProfileWithLevelList(IEnumerable<T> list) : base(list)
        {
        }

        public void Add(TP profile, TL level)
        {
            // T must have a public constructor taking (TP, TL) in that order. Otherwise
            // CreateInstance throws at run time, not at compile time.
            T entry = (T)Activator.CreateInstance(typeof(T), profile, level);
            Add(entry);
        }

        /// <summary>
        /// A profile may appear more than once. ContainsProfile and RemoveProfile look at every
        /// match, while GetLevel stops at the first.
        /// </summary>
        public bool ContainsProfile(TP profile) => this.Any(p => Equals(p.Profile, profile));

        /// <summary>
        /// Throws InvalidOperationException when no entry has this profile, so call ContainsProfile
        /// first when that can happen.
        /// </summary>
        public TL GetLevel(TP profile) => this.First(p => Equals(p.Profile, profile)).Level;

        public void RemoveProfile(TP profile) => RemoveAll(p => Equals(p.Profile, profile));

        public TL? GetMaxLevel()
        {
            // A level without an ordinal ranks as -1. OrderByDescending is stable, so ties keep
            // list order. An empty list gives null. If no level has an ordinal, the first entry's
            // level is returned.
            ProfileWithLevel<TP, TL> maxLevel = this.OrderByDescending(e => e.Level.GetOrdinal() ?? -1).FirstOrDefault();
            return maxLevel?.Level ?? (TL?)null;
        }

        public IReadOnlyList<TL> GetMaxAndLowerLevels()
        {
            int? maxOrdinal = GetMaxLevel()?.GetOrdinal();
            if (!maxOrdinal.HasValue)
            {
                return new List<TL>().AsReadOnly();
            }

            // Draws from every value of the level enum, not just the ones in this list. Example:
            // if the highest listed level has ordinal 3, the result is every enum level with
            // ordinals 0 through 3, in ascending order. A max level without an ordinal yields an
            // empty list.
            IReadOnlyList<TL> levels = ((TL[])Enum.GetValues(typeof(TL)))
                .Where(e => IsInsideOrdinalRange(e, 0, maxOrdinal.Value)).OrderBy(e => e.GetOrdinal() ?? -1).ToList();
            return levels;
        }

        public IReadOnlyList<TP> GetProfiles() => this.Select(e => e.Profile).ToList().AsReadOnly();

        public IList<ProfileLevelInformation> GetProfileLevelInformation()
        {
            var profileLevelInformation = new List<ProfileLevelInformation>();
            // Builds one result per entry, in list order, including duplicates.
            foreach (T item in this)
            {
                ProfileInformation profile = item.Profile.CreateProfileInformation();
                LevelInformation level = item.Level.CreateLevelInformation();
                var profileLevel = new ProfileLevelInformation(profile, level);
                profileLevelInformation.Add(profileLevel);
            }

            return profileLevelInformation;
        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            foreach (T item in this)
            {
                // Each entry ends with a newline, so the result has a trailing line break, and an
                // empty list gives an empty string.
                sb.AppendLine(item.ToString());
            }

            return sb.ToString();
        }

        private bool IsInsideOrdinalRange(TL level, int lowerBound, int upperBound)
        {
            int? ord = level.GetOrdinal();
            // Both bounds are inclusive. A null ordinal fails, and so does a negative one when
            // lowerBound is 0.
            return ord.HasValue && ord.Value >= lowerBound && ord.Value <= upperBound;
        }
    }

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
