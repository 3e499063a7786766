/*
 * Tests TV routes on the shared server, with a local metadata service started once for the class
 * from the tvdb folder beside this source file. Each test's constructor points the plug-in
 * configuration at that service and creates the entry point again on the shared host. The tests
 * then check next-up, season and episode lookups, and the missing and upcoming lists that come
 * from the service's episode list.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using MediaBrowser.Common.Configuration;
using Tests.Common;
using Tvdb;
using TvdbService;
using Xunit;

namespace Tests.Api
{
    /// <summary>The metadata service replacement on tvdb/: the library's series "Night Harbor" is its series 1002.</summary>
    public sealed class TvdbData : IDisposable
    {
        /// <summary>
        /// The folder is found from this source file's compile-time path, not from the build
        /// output.
        /// </summary>
        public TvdbServer Service { get; } = TvdbServer.Start(Path.Combine(Path.GetDirectoryName(SourceFile()), "tvdb"), "key");

        /// <summary>
        /// CallerFilePath fills path with this file's path when no argument is passed.
        /// </summary>
        private static string SourceFile([CallerFilePath] string path = null) => path;

        public void Dispose() => Service.Dispose();
    }

    [Collection("server")]
    public class TvShowsTests : IClassFixture<TvdbData>
    {
        private readonly ServerFixture _server;

        public TvShowsTests(ServerFixture server, TvdbData tvdb)
        {
            _server = server;
            // xUnit makes a new instance for each test, so this same configuration is saved again
            // before every test.
            _server.Host.Resolve<IConfigurationManager>().SaveConfiguration(Plugin.ConfigurationKey, new PluginConfiguration { BaseUrl = tvdb.Service.BaseUrl, ApiKey = "key" });
            // The plug-in reaches its entry point through a static that other tests' hosts take over: point it back here.
            _server.Host.CreateInstance(typeof(EntryPoint));
        }

        [Fact]
        public async Task NextUp_IsTheEpisodeAfterTheUsersLastPlayed_OnlyForASeriesOrInLegacyMode()
        {
            // Next-up for the viewer gives Low Tide when asked for a series or in legacy mode, and
            // nothing otherwise; the admin gets nothing for the series.
            Assert.Equal(new[] { "Low Tide" }, await _server.Names("/Shows/NextUp?SeriesId=10", ServerFixture.UserToken));
            Assert.Equal(new[] { "Low Tide" }, await _server.Names("/Shows/NextUp?LegacyNextUp=true", ServerFixture.UserToken));
            Assert.Empty(await _server.Names("/Shows/NextUp", ServerFixture.UserToken));
            Assert.Empty(await _server.Names("/Shows/NextUp?SeriesId=10"));
        }

        [Fact]
        public async Task SeasonsAndEpisodes_BySeasonIdNumberOrAll()
        {
            Assert.Equal(new[] { "Season 1", "Season 2" }, await _server.Names("/Shows/10/Seasons"));
            Assert.Equal(new[] { "Pilot", "Low Tide" }, await _server.Names("/Shows/10/Episodes?SeasonId=11"));
            // Season=2 picks by season number; a number that matches no season, as 7 does, gives
            // an empty list rather than an error.
            Assert.Equal(new[] { "Return" }, await _server.Names("/Shows/10/Episodes?Season=2"));
            Assert.Empty(await _server.Names("/Shows/10/Episodes?Season=7"));
            var all = (await _server.GetJson("/Shows/10/Episodes"))
                .GetProperty("Items").EnumerateArray().Select(i => (i.GetProperty("Name").GetString(), i.GetProperty("SeriesName").GetString()));
            Assert.Equal(new[] { ("Pilot", "Night Harbor"), ("Low Tide", "Night Harbor"), ("Return", "Night Harbor") }, all);
        }

        [Fact]
        public async Task MissingAndUpcoming_ComeFromTheProvidersEpisodeList()
        {
            Assert.Equal(new[] { "Undertow" }, await _server.Names("/Shows/Missing"));
            // By default only Undertow is missing; including specials and unaired episodes adds
            // two more.
            Assert.Equal(new[] { "Undertow", "Harbor Nights", "Deep Water" }, await _server.Names("/Shows/Missing?IncludeSpecials=true&IncludeUnaired=true"));
            var upcoming = (await _server.GetJson("/Shows/Upcoming?ParentId=1")).GetProperty("Items");
            Assert.Equal(new[] { "Return", "Deep Water" }, upcoming.EnumerateArray().Select(i => i.GetProperty("Name").GetString()));
            // The first upcoming item reports series 10 and the Virtual location type.
            Assert.Equal(("10", "Virtual"), (upcoming[0].GetProperty("SeriesId").GetString(), upcoming[0].GetProperty("LocationType").GetString()));
        }
    }
}
