/*
 * Pairs a profile description with a level description. ToString nests the ToString output of both
 * objects in one line.
 */
namespace Emby.Server.MediaEncoding.Codecs.Common.Types
{
    public class ProfileLevelInformation
    {
        public ProfileLevelInformation(ProfileInformation profile, LevelInformation level)
        {
            Profile = profile;
            Level = level;
        }

        public ProfileInformation Profile { get; }

        public LevelInformation Level { get; }

        public override string ToString() => $"Profile: {Profile} - Level: {Level}";
    }
}
