/*
 * Runs the Tvdb plug-in's metadata, image, episode-list and series-order providers end to end,
 * through the fixture's ProviderManager, against the local TvdbServer serving the test data. Each
 * test builds a lookup info or an item, asks the provider manager, and compares the answer with
 * the values in the data files. All tests share one fixture and so one saved plug-in
 * configuration, which the wrong-key test swaps and then restores. Error checks count "Error in
 * provider" log lines before and after the calls and compare the two counts.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Common.Configuration;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Controller.Entities.Movies;
using MediaBrowser.Controller.Entities.TV;
using MediaBrowser.Controller.Providers;
using MediaBrowser.Model.Entities;
using Tvdb;
using Xunit;

namespace Tests.TvdbPlugin
{
    /// <summary>
    /// Tests in one xUnit collection never run in parallel, so the configuration swap in the
    /// wrong-key test cannot overlap another test's sign-in.
    /// </summary>
    [Collection("server")]
    public class TvdbProviderTests : IClassFixture<TvdbFixture>
    {
        /// <summary>
        /// Provider ids of the series stored under Tvdb id 1001; the episode, season, image and
        /// episode-list tests reach their items through it.
        /// </summary>
        private static readonly ProviderIdDictionary Series1001 = new ProviderIdDictionary { ["Tvdb"] = "1001" };
        private readonly TvdbFixture _fixture;

        public TvdbProviderTests(TvdbFixture fixture)
        {
            _fixture = fixture;
        }

        /// <summary>
        /// Short form of the manager's generic GetMetadata call; CancellationToken.None, so no
        /// lookup is cancelled.
        /// </summary>
        private Task<MetadataResult<T>> Get<T, TLookup>(TLookup info) where T : BaseItem where TLookup : ItemLookupInfo
        {
            return _fixture.Providers.GetMetadata<T, TLookup>(info, CancellationToken.None);
        }

        [Fact]
        public async Task Series_FoundByName_InMetadataLanguageAndCountry()
        {
            // The lowercase name is matched by search rather than by id, which is why QueriedById
            // is false. The air date 2011-03-01 lies within the series' years 2010 to 2012 checked
            // below, and the German language and country give the German title and the "12"
            // rating.
            var result = await Get<Series, SeriesInfo>(new SeriesInfo { Name = "harbor", MetadataLanguage = "de", MetadataCountryCode = "DE", EpisodeAirDate = new DateTimeOffset(2011, 3, 1, 0, 0, 0, TimeSpan.Zero) });

            Assert.True(result.HasMetadata);
            Assert.False(result.QueriedById);
            var series = result.Item;
            Assert.Equal(("Hafenlichter", "A port town keeps its secrets.", "12"), (series.Name, series.Overview, series.OfficialRating));
            Assert.Equal(("1001", "tt0100101"), (series.GetProviderId(MetadataProviders.Tvdb), series.GetProviderId(MetadataProviders.Imdb)));
            Assert.Equal((SeriesStatus.Ended, 2012, 2010), (series.Status.Value, series.EndDate.Value.Year, series.ProductionYear.Value));
            Assert.Equal(TimeSpan.FromMinutes(45).Ticks, series.RunTimeTicks);
            Assert.Equal(new[] { "Drama" }, series.Genres);
            var actor = Assert.Single(result.People);
            Assert.Equal(("Mara Quell", "Anna", PersonType.Actor, "3001"), (actor.Name, actor.Role, actor.Type, actor.GetProviderId(MetadataProviders.Tvdb)));
        }

        [Fact]
        public async Task Series_NameSearchWithEpisodeAiredOutsideItsYears_FindsNothing()
        {
            // The same name search, but 2014 is after the end year 2012 checked in the test above,
            // so the only name match is rejected and nothing is returned.
            var result = await Get<Series, SeriesInfo>(new SeriesInfo { Name = "harbor", EpisodeAirDate = new DateTimeOffset(2014, 1, 1, 0, 0, 0, TimeSpan.Zero) });

            Assert.False(result.HasMetadata);
        }

        [Fact]
        public async Task Episode_ByNumber_TranslatedWithGuestCast()
        {
            // Found by season 1, episode 1 of series 1001; "de" gives the German title "Ankunft",
            // and the guest cast comes back typed as GuestStar.
            var result = await Get<Episode, EpisodeInfo>(new EpisodeInfo { SeriesProviderIds = Series1001, ParentIndexNumber = 1, IndexNumber = 1, MetadataLanguage = "de" });

            Assert.Equal(("Ankunft", "9001", 2010), (result.Item.Name, result.Item.GetProviderId(MetadataProviders.Tvdb), result.Item.ProductionYear.Value));
            var guest = Assert.Single(result.People);
            Assert.Equal(("Olin Tamm", "Harbor Master", PersonType.GuestStar), (guest.Name, guest.Role, guest.Type));
        }

        [Fact]
        public async Task Episode_ByAirDate_OrByNumberInDvdOrder_AndSpecialPlacement()
        {
            // 2010-01-12 20:00 UTC is the air date of season 1, episode 2 in aired order.
            var byDate = await Get<Episode, EpisodeInfo>(new EpisodeInfo { SeriesProviderIds = Series1001, PremiereDate = new DateTimeOffset(2010, 1, 12, 20, 0, 0, TimeSpan.Zero) });
            Assert.Equal(("Night of the Storm", 2, 1), (byDate.Item.Name, byDate.Item.IndexNumber.Value, byDate.Item.ParentIndexNumber.Value));

            // "2_dvd" is the DVD order's id as listed by GetSeriesOrders below; in that order
            // episode 1 is the episode that is number 2 in aired order.
            var dvd = await Get<Episode, EpisodeInfo>(new EpisodeInfo { SeriesProviderIds = Series1001, ParentIndexNumber = 1, IndexNumber = 1, SeriesOrderInfo = new SeriesOrderInfo { Id = "2_dvd" } });
            Assert.Equal(("Night of the Storm", 1), (dvd.Item.Name, dvd.Item.IndexNumber.Value));

            // The special is on the second page of the aired order's list (pages of two) and is tagged as an episodic special.
            var special = await Get<Episode, EpisodeInfo>(new EpisodeInfo { SeriesProviderIds = Series1001, ParentIndexNumber = 0, IndexNumber = 1 });
            // The special is placed after season 1.
            Assert.Equal(("Before the Tide", 1), (special.Item.Name, special.Item.AirsAfterSeasonNumber.Value));
        }

        [Fact]
        public async Task Season_ByNumber()
        {
            // The season's own Tvdb id is 501; its German name is "Staffel 1".
            var result = await Get<Season, SeasonInfo>(new SeasonInfo { SeriesProviderIds = Series1001, IndexNumber = 1, MetadataLanguage = "de" });

            Assert.Equal(("Staffel 1", "501", 1), (result.Item.Name, result.Item.GetProviderId(MetadataProviders.Tvdb), result.Item.IndexNumber.Value));
        }

        [Fact]
        public async Task Person_ById()
        {
            // 3001 is the actor listed on series 1001 in the first test.
            var result = await Get<Person, PersonLookupInfo>(new PersonLookupInfo { ProviderIds = new ProviderIdDictionary { ["Tvdb"] = "3001" } });

            Assert.Equal(("Mara Quell", new DateTimeOffset(1980, 3, 14, 0, 0, 0, TimeSpan.Zero), "Tallinn"), (result.Item.Name, result.Item.PremiereDate.Value, result.Item.ProductionLocations.Single()));
        }

        [Fact]
        public async Task Movie_FoundByName()
        {
            // Found by name with French as the metadata language; the expected overview is null,
            // and the people come back as an actor followed by a director.
            var result = await Get<Movie, MovieInfo>(new MovieInfo { Name = "Deep Current", MetadataLanguage = "fr" });

            var movie = result.Item;
            Assert.Equal(("Courant profond", null, 2015, "2001"), (movie.Name, movie.Overview, movie.ProductionYear.Value, movie.GetProviderId(MetadataProviders.Tvdb)));
            Assert.Equal("https://video.example/t1", movie.RemoteTrailers.Single().Url);
            Assert.Equal(new[] { "Blue Bay" }, movie.Studios);
            Assert.Equal(new[] { PersonType.Actor, PersonType.Director }, result.People.Select(p => p.Type));
        }

        [Fact]
        public async Task Images_PerType_OfSeriesSeasonMovieAndPerson()
        {
            // The season has no Tvdb id of its own, only its parent id 10 and index 1, so both
            // items are created in the library before any images are requested; its banner then
            // comes from season 501.
            var series = new Series { InternalId = 10, ProviderIds = Series1001 };
            var season = new Season { InternalId = 11, ParentId = 10, IndexNumber = 1 };
            _fixture.Library.CreateItem(series);
            _fixture.Library.CreateItem(season);

            // A null image type asks for every type; the series gives one image each of Primary,
            // Banner and Backdrop, in that order.
            var seriesImages = (await _fixture.Providers.GetAvailableRemoteImages(series, null, null, CancellationToken.None)).ToList();
            Assert.Equal(new[] { ImageType.Primary, ImageType.Banner, ImageType.Backdrop }, seriesImages.Select(i => i.Type));
            // Image URLs are built on the local service's base URL, so they change with its port.
            Assert.Equal((_fixture.Service.BaseUrl + "/banners/1001/poster.jpg", 7.0, "en"), (seriesImages[0].Url, seriesImages[0].CommunityRating.Value, seriesImages[0].Language));

            // Passing ImageType.Banner limits the result to banners, and exactly one is expected.
            var seasonBanner = Assert.Single(await _fixture.Providers.GetAvailableRemoteImages(season, null, ImageType.Banner, CancellationToken.None));
            Assert.EndsWith("/banners/501/banner.jpg", seasonBanner.Url);

            var movie = new Movie { ProviderIds = new ProviderIdDictionary { ["Tvdb"] = "2001" } };
            Assert.Equal(new[] { ImageType.Primary, ImageType.Backdrop, ImageType.Logo }, (await _fixture.Providers.GetAvailableRemoteImages(movie, null, null, CancellationToken.None)).Select(i => i.Type));

            var person = new Person { ProviderIds = new ProviderIdDictionary { ["Tvdb"] = "3001" } };
            var portrait = Assert.Single(await _fixture.Providers.GetAvailableRemoteImages(person, null, null, CancellationToken.None));
            Assert.Equal(ImageType.Primary, portrait.Type);
        }

        [Fact]
        public async Task SeriesEpisodesAndOrders_ForTheEpisodeList()
        {
            var series = new Series { ProviderIds = Series1001 };

            // Three episodes with the service's page size of two means two pages, so the special
            // in the last place shows that every page is read. Only the first episode has a German
            // name; the other two keep their English names.
            var episodes = await _fixture.Providers.GetAllEpisodes(series, new MediaBrowser.Model.Configuration.LibraryOptions { PreferredMetadataLanguage = "de" }, CancellationToken.None);
            Assert.Equal(new[] { "Ankunft", "Night of the Storm", "Before the Tide" }, episodes.Select(e => e.Name));

            var orders = await _fixture.Providers.GetSeriesOrders(series, null, CancellationToken.None);
            Assert.Equal(new[] { ("Aired Order", "1_official"), ("DVD", "2_dvd") }, orders.Select(o => (o.Name, o.Id)));

            // The external link is built from the series' Tvdb id.
            Assert.Equal("https://thetvdb.com/?tab=series&id=1001", _fixture.Providers.GetExternalUrls(series).Single().Url);
        }

        [Fact]
        public async Task UnknownIds_GiveNoResult()
        {
            var unknown = new ProviderIdDictionary { ["Tvdb"] = "999" };
            // Log count before the calls; unknown ids must give empty results without logging a
            // provider error.
            var errors = _fixture.ProviderErrors();

            Assert.False((await Get<Series, SeriesInfo>(new SeriesInfo { ProviderIds = unknown })).HasMetadata);
            Assert.False((await Get<Episode, EpisodeInfo>(new EpisodeInfo { SeriesProviderIds = unknown, ParentIndexNumber = 1, IndexNumber = 1 })).HasMetadata);
            Assert.False((await Get<Season, SeasonInfo>(new SeasonInfo { SeriesProviderIds = unknown, IndexNumber = 1 })).HasMetadata);
            Assert.False((await Get<Person, PersonLookupInfo>(new PersonLookupInfo { ProviderIds = unknown })).HasMetadata);
            Assert.False((await Get<Movie, MovieInfo>(new MovieInfo { ProviderIds = unknown })).HasMetadata);
            Assert.Empty(await _fixture.Providers.GetAvailableRemoteImages(new Person { ProviderIds = unknown }, null, null, CancellationToken.None));
            Assert.Empty(await _fixture.Providers.GetSeriesOrders(new Series { ProviderIds = unknown }, null, CancellationToken.None));
            // An unchanged count shows that none of the lookups above was logged as a failure.
            Assert.Equal(errors, _fixture.ProviderErrors());
        }

        [Fact]
        public async Task WrongApiKey_SignInRefused_NoResult()
        {
            var config = _fixture.Host.Resolve<IConfigurationManager>();
            var errors = _fixture.ProviderErrors();
            try
            {
                // The service refuses sign-in for any key other than "test-key".
                config.SaveConfiguration(Plugin.ConfigurationKey, new PluginConfiguration { BaseUrl = _fixture.Service.BaseUrl, ApiKey = "wrong" });
                Assert.False((await Get<Person, PersonLookupInfo>(new PersonLookupInfo { ProviderIds = new ProviderIdDictionary { ["Tvdb"] = "3001" } })).HasMetadata);
                // The refused sign-in is logged as exactly one provider error.
                Assert.Equal(errors + 1, _fixture.ProviderErrors());
            }
            finally
            {
                // Restores the fixture's key so that later tests can still sign in.
                config.SaveConfiguration(Plugin.ConfigurationKey, new PluginConfiguration { BaseUrl = _fixture.Service.BaseUrl, ApiKey = "test-key" });
            }
        }
    }
}
