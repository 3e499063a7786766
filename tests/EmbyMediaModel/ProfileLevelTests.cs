/*
 * Fills an AVC profile/level list with two entries and checks the catalogue lookups. The first
 * entry describes Main Profile, and its level 4.1 carries a 50000 kbps limit and three resolution
 * rates. GetMaxLevel returns the highest level added, not the last one, and ContainsProfile finds
 * High.
 */
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Xunit;

namespace Tests.EmbyMediaModel
{
    public class ProfileLevelTests
    {
        [Fact]
        public void CatalogueDescribesProfilesAndLevels()
        {
            var list = new ProfileWithLevelList<AvcProfileWithLevel, AvcProfiles, AvcLevels>();
            list.Add(AvcProfiles.AvcProfileMain, AvcLevels.AvcLevel41);
            list.Add(AvcProfiles.AvcProfileHigh, AvcLevels.AvcLevel4);

            var info = list.GetProfileLevelInformation()[0];

            Assert.Equal("Main Profile", info.Profile.Description);
            Assert.Equal(BitRate.Fromkbps(50000), info.Level.MaxBitRate);
            Assert.Equal(3, info.Level.ResolutionRates.Count);
            Assert.Equal(AvcLevels.AvcLevel41, list.GetMaxLevel());
            Assert.True(list.ContainsProfile(AvcProfiles.AvcProfileHigh));
        }
    }
}
