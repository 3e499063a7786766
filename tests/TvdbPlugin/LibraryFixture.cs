/*
 * Builds a whole server installation in a temporary data folder and starts it, for tests to share
 * as a class fixture. The constructor copies the test data beside this source file into a tvdb
 * folder, adds generated images, and starts the metadata service on that folder. It then makes a
 * two-second video with ffmpeg and writes library.json and users.json under data and the plug-in
 * configuration under config. Only after that does it start the program, so the program loads all
 * of it at startup. BaseItem.LibraryManager is static: the fixture keeps the earlier value and
 * puts it back in Dispose, and Reloaded does the same around its own library manager.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Runtime.CompilerServices;
using JsonSerializer = System.Text.Json.JsonSerializer;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Controller.Library;
using MediaBrowser.ServerCore;
using Tvdb;
using TvdbService;

namespace Tests.TvdbPlugin
{
    /// <summary>
    /// The started program on a data folder of its own, as a new user sets it up: a library with a series (season,
    /// episode), a movie with a video file, a person, two collections (one with images in the legacy collections
    /// folder, one whose movies have images), and config/tvdb.json pointing at the metadata service stand-in, which
    /// serves the test data with image files made here. The video and images are made at start, into temp folders.
    /// </summary>
    public sealed class LibraryFixture : IDisposable
    {
        /// <summary>
        /// Read by the field initializer before the constructor body starts the program, so Dispose
        /// can put back what was there before.
        /// </summary>
        private readonly ILibraryManager _previousLibrary = BaseItem.LibraryManager;

        public LibraryFixture()
        {
            DataPath = Directory.CreateTempSubdirectory("library").FullName;
            var tvdbData = Path.Combine(DataPath, "tvdb");
            // SourceFile gives this file's path at compile time, so the data folder is found
            // beside the source rather than in the build output.
            CopyFolder(Path.Combine(Path.GetDirectoryName(SourceFile()), "data"), tvdbData);
            // Each image has its own size so tests can tell them apart, e.g. series 1001's banner
            // is 200x37.
            foreach (var (file, width, height) in new[] { ("1001/poster.jpg", 68, 100), ("1001/banner.jpg", 200, 37), ("1001/fanart.jpg", 160, 90), ("501/poster.jpg", 50, 75), ("501/banner.jpg", 100, 20), ("person/3001.jpg", 40, 60) })
            {
                MakeImage(Path.Combine(tvdbData, "banners", file), width, height);
            }

            Service = TvdbServer.Start(tvdbData, "library-key");
            var media = Directory.CreateDirectory(Path.Combine(DataPath, "media")).FullName;
            VideoPath = Path.Combine(media, "clip.mp4");
            // Two seconds of a 320x240 test pattern at 25 fps with a sine tone, encoded as MPEG-4
            // video with AAC audio; -shortest ends at the shorter stream and -y overwrites the
            // file.
            Tests.Common.Tool.Run("ffmpeg", "-y -v error -f lavfi -i testsrc=size=320x240:rate=25:duration=2 -f lavfi -i sine=duration=2 -c:v mpeg4 -c:a aac -shortest \"" + VideoPath + "\"");
            MakeImage(Path.Combine(media, "first.png"), 200, 300);
            MakeImage(Path.Combine(media, "second.jpg"), 300, 200);
            var data = Directory.CreateDirectory(Path.Combine(DataPath, "data")).FullName;
            // One poster, two backdrops and a logo for the collection named Heroes, in the
            // collections folder under data.
            MakeImage(Path.Combine(data, "collections", "Heroes [boxset]", "poster.png"), 60, 90);
            MakeImage(Path.Combine(data, "collections", "Heroes [boxset]", "backdrop.jpg"), 160, 90);
            MakeImage(Path.Combine(data, "collections", "Heroes [boxset]", "backdrop2.png"), 80, 45);
            MakeImage(Path.Combine(data, "collections", "Heroes [boxset]", "logo.png"), 40, 20);
            // Items link through ParentId to InternalId: TV (1) holds series 10, season 11 and
            // episode 12; Movies (2) holds movie 20; movies 51 and 52 sit under collection 50;
            // collection 40 has no children and tag 60 is used by no item.
            File.WriteAllText(Path.Combine(data, "library.json"), JsonSerializer.Serialize(new object[]
            {
                new { Type = "CollectionFolder", InternalId = 1, Name = "TV", CollectionType = "tvshows" },
                new { Type = "Series", InternalId = 10, ParentId = 1, Name = "harbor", ProviderIds = new { Tvdb = "1001" } },
                new { Type = "Season", InternalId = 11, ParentId = 10, Name = "Season 1", IndexNumber = 1 },
                new { Type = "Episode", InternalId = 12, ParentId = 11, Name = "Pilot", IndexNumber = 1, ParentIndexNumber = 1 },
                new { Type = "CollectionFolder", InternalId = 2, Name = "Movies", CollectionType = "movies" },
                new { Type = "Movie", InternalId = 20, ParentId = 2, Name = "Clip", Path = VideoPath, Tags = new[] { "old" } },
                new { Type = "Person", InternalId = 30, Name = "M. Quell", ProviderIds = new { Tvdb = "3001" } },
                new { Type = "BoxSet", InternalId = 40, Name = "Heroes" },
                new { Type = "BoxSet", InternalId = 50, Name = "Villains" },
                new { Type = "Movie", InternalId = 51, ParentId = 50, Name = "First", ImageInfos = new[] { new { Type = "Primary", Path = Path.Combine(media, "first.png") } } },
                new { Type = "Movie", InternalId = 52, ParentId = 50, Name = "Second", ImageInfos = new[] { new { Type = "Primary", Path = Path.Combine(media, "second.jpg") } } },
                new { Type = "Tag", InternalId = 60, Name = "unused" }
            }));
            // users.json is taken from the build output's Common folder, so it must be copied
            // there at build time.
            File.Copy(Path.Combine(AppContext.BaseDirectory, "Common", "users.json"), Path.Combine(data, "users.json"));
            Directory.CreateDirectory(Path.Combine(DataPath, "config"));
            // Named by the plug-in's configuration key; points the plug-in at the service's URL
            // with the key the service was started with.
            File.WriteAllText(Path.Combine(DataPath, "config", Plugin.ConfigurationKey + ".json"), JsonSerializer.Serialize(new { BaseUrl = Service.BaseUrl, ApiKey = "library-key" }));
            // Port 0; the address actually in use is asked of the host afterwards.
            Host = MediaServer.Program.Start(DataPath, 0);
            BaseUrl = Host.GetLocalApiUrl("127.0.0.1");
        }

        public string DataPath { get; }

        public string VideoPath { get; }

        public TvdbServer Service { get; }

        public ServerHost Host { get; }

        public string BaseUrl { get; }

        public BaseItem Item(long id) => Host.Resolve<ILibraryManager>().GetItemById(id);

        /// <summary>
        /// Every request carries the token in the server's token header; without an argument, the
        /// admin token.
        /// </summary>
        public HttpClient Client(string token = Tests.Common.ServerFixture.AdminToken)
        {
            var client = new HttpClient { BaseAddress = new Uri(BaseUrl) };
            client.DefaultRequestHeaders.Add(HttpServer.TokenHeader, token);
            return client;
        }

        /// <summary>The item as the library file holds it now, as a restarted program loads it.</summary>
        public BaseItem Reloaded(long id)
        {
            // The static value is put back in finally, even when the load throws, so the items of
            // the running program keep the manager they had.
            var previous = BaseItem.LibraryManager;
            try
            {
                return new LibraryManager(Host.ApplicationPaths, Host.Logger).GetItemById(id);
            }
            finally
            {
                BaseItem.LibraryManager = previous;
            }
        }

        public static void MakeImage(string path, int width, int height)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using var black = NetVips.Image.Black(width, height, bands: 3);
            // Adding one constant per band to a 3-band black image and casting to 8-bit gives a
            // flat colour image of the given size; WriteToFile picks the format from the
            // extension.
            using var image = (black + new double[] { 40, 120, 200 }).Cast(NetVips.Enums.BandFormat.Uchar);
            image.WriteToFile(path);
        }

        private static void CopyFolder(string from, string to)
        {
            // Copies the tree file by file and creates each subfolder first; File.Copy throws if a
            // target already exists.
            foreach (var file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            {
                var target = Path.Combine(to, Path.GetRelativePath(from, file));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
        }

        private static string SourceFile([CallerFilePath] string path = null) => path;

        public void Dispose()
        {
            // The host first, then the service it calls, and last the static manager.
            Host.Dispose();
            Service.Dispose();
            BaseItem.LibraryManager = _previousLibrary;
        }
    }
}
