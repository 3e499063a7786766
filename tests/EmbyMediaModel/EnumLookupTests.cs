/*
 * Checks the string-to-enum lookups: names match regardless of case, and aliases such as h265 or
 * "48000 Hz" also match, while unknown text gives null. EnumFromAlias accepts aliases only, not
 * member names. The list form splits on the separator, trims, and skips empty or unknown parts and
 * duplicates.
 */
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Xunit;

namespace Tests.EmbyMediaModel
{
    public class EnumLookupTests
    {
        [Fact]
        public void NamesAndAliasesFindMembers()
        {
            Assert.Equal(VideoMediaTypes.hevc, "HEVC".EnumFromStringOrAlias<VideoMediaTypes>());
            Assert.Equal(VideoMediaTypes.hevc, "h265".EnumFromStringOrAlias<VideoMediaTypes>());
            Assert.Equal(SampleRates.Sr48000, "48000 Hz".EnumFromStringOrAlias<SampleRates>());
            Assert.Null("nosuchcodec".EnumFromStringOrAlias<VideoMediaTypes>());
            Assert.Equal(AvcLevels.AvcLevel41, "41".EnumFromAlias<AvcLevels>());
            Assert.Null("AvcLevel41".EnumFromAlias<AvcLevels>());
            Assert.Equal(new[] { AudioMediaTypes.aac, AudioMediaTypes.ac3 },
                EnumExtensions.EnumListFromStringOrAlias<AudioMediaTypes>("aac, ac3,,foo,aac", ','));
        }
    }
}
