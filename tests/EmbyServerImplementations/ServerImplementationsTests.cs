/*
 * Tests of server parts, each run on a ServerHost that NewHost builds over its own temporary
 * folder, with system.json and library.json written before the host reads them. NewHost adds the
 * parts of the assembly that holds HelpProvider and registers a LibraryManager, so the tests can
 * resolve or create the help provider, the library, the archive route, the playlists entry point
 * and the recording stream. Tests that need entry points or HTTP routes call Start first. The Rar,
 * Block and Crc32 helpers build in memory the archive the route reads.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Emby.Server.Implementations.Help;
using Emby.Server.Implementations.LiveTv.TunerHosts;
using Emby.Server.Implementations.Playlists;
using MediaBrowser.Controller.Configuration;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Controller.Help;
using MediaBrowser.Controller.Library;
using MediaBrowser.Controller.Plugins;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.IO;
using MediaBrowser.Model.LiveTv;
using MediaBrowser.Model.MediaInfo;
using MediaBrowser.ServerCore;
using Xunit;

namespace Tests.EmbyServerImplementations
{
    // Shares the "server" collection: the library sets the static BaseItem.LibraryManager, restored after each test.
    [Collection("server")]
    public sealed class ServerImplementationsTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so this holds the value as it stood before
        /// that test's host was built.
        /// </summary>
        private readonly ILibraryManager _previousLibrary = BaseItem.LibraryManager;

        /// <summary>
        /// xUnit disposes the instance after every test, failed ones included, so the static is put
        /// back each time.
        /// </summary>
        public void Dispose() => BaseItem.LibraryManager = _previousLibrary;

        /// <summary>The core on a new data folder with this part, as the start joins it.</summary>
        private static ServerHost NewHost(string systemJson = null, Func<string, string> libraryJson = null)
        {
            // Each call gives a new, uniquely named folder, so no two hosts share config or
            // library files.
            var dir = Directory.CreateTempSubdirectory("s015").FullName;
            Directory.CreateDirectory(Path.Combine(dir, "config"));
            Directory.CreateDirectory(Path.Combine(dir, "data"));
            // Without system.json the startup wizard counts as not completed, which the
            // migration-waiting test depends on.
            if (systemJson != null)
            {
                File.WriteAllText(Path.Combine(dir, "config", "system.json"), systemJson);
            }

            if (libraryJson != null)
            {
                // The JSON is built from the folder path, so items can point inside this host's
                // own folder.
                File.WriteAllText(Path.Combine(dir, "data", "library.json"), libraryJson(dir));
            }

            var host = new ServerHost(dir, 0);
            host.AddParts(new[] { typeof(HelpProvider).Assembly });
            // Tests that resolve ILibraryManager get this instance, built on the host's own paths
            // and logger.
            host.Register<ILibraryManager>(new LibraryManager(host.ApplicationPaths, host.Logger, host));
            return host;
        }

        /// <summary>
        /// A release level keeps a support-article link; the beta level moves it, matched without
        /// regard to case, to the beta docs host with query and fragment kept; another host is left
        /// alone; a "uid:" value or a bare name becomes an xref lookup, "fw" for Release and
        /// "betafw" for Dev; an empty string gives null.
        /// </summary>
        [Theory]
        [InlineData("Release", "https://help.example/support/articles/12?a=1", "https://help.example/support/articles/12?a=1")]
        [InlineData("Beta", "https://help.example/Support/Articles/12?a=1#b", "https://betadocs.help.example/articles/12?a=1#b")]
        [InlineData("Beta", "https://other.example/support/articles/12", "https://other.example/support/articles/12")]
        [InlineData("Release", "uid:abc", "https://help.example/xref/fw?uid=abc")]
        [InlineData("Dev", "abc", "https://help.example/xref/betafw?uid=abc")]
        [InlineData("Release", "", null)]
        public void HelpProvider_RewritesHelpUrls(string updateLevel, string url, string expected)
        {
            using var host = NewHost("{\"SystemUpdateLevel\": \"" + updateLevel + "\"}");

            // The null-conditional ToString lets the empty case compare null with null.
            Assert.Equal(expected, host.Resolve<IHelpProvider>().PrepareHelpUrl(url)?.ToString());
        }

        [Fact]
        public async Task LibraryScan_DeletesDeadUnlockedTags()
        {
            // Tag 1 is unused and unlocked, tag 2 unused but locked, tag 3 used by the movie
            // through the lowercase "used", so tag names match without regard to case.
            using var host = NewHost(libraryJson: dir => "[{\"Type\": \"Tag\", \"InternalId\": 1, \"Name\": \"Dead\"}, {\"Type\": \"Tag\", \"InternalId\": 2, \"Name\": \"Kept\", \"IsLocked\": true},"
                + " {\"Type\": \"Tag\", \"InternalId\": 3, \"Name\": \"Used\"}, {\"Type\": \"Movie\", \"InternalId\": 4, \"Name\": \"M\", \"Tags\": [\"used\"]}]");
            var library = host.Resolve<ILibraryManager>();

            await library.ValidateMediaLibrary(new Progress<double>(), CancellationToken.None);

            // Only id 1 is gone after the scan.
            Assert.Equal(new long[] { 2, 3, 4 }, new long[] { 1, 2, 3, 4 }.Where(id => library.GetItemById(id) != null));
        }

        [Fact]
        public async Task ArchiveRoute_AnswersWithTheInnerVideoFile()
        {
            using var host = NewHost();
            host.Start();
            var archive = Path.Combine(host.ApplicationPaths.DataPath, "show.rar");
            // i*7 cut to a byte, e.g. i=40 gives 280, stored as 24, so the bytes vary and a wrong
            // offset would show.
            var clip = Enumerable.Range(0, 70).Select(i => (byte)(i * 7)).ToArray();
            // The text file comes first, so the route must pick the mkv entry, not the archive's
            // first file.
            File.WriteAllBytes(archive, Rar(("readme.txt", new byte[5]), ("dir/clip.mkv", clip)));
            var url = host.GetLocalApiUrl("127.0.0.1") + "/ArchiveMounter/File?Archive=" + Uri.EscapeDataString(archive);

            // No access token: the route is open to this machine.
            using var client = new HttpClient();
            // HEAD succeeds before UnRAR is in place, so type and length come from the archive
            // headers alone: the .mkv name gives the Matroska type, the stored size gives 70.
            using var head = await client.SendAsync(new HttpRequestMessage(HttpMethod.Head, url));
            Assert.Equal(HttpStatusCode.OK, head.StatusCode);
            Assert.Equal("video/x-matroska", head.Content.Headers.ContentType.MediaType);
            Assert.Equal(70, head.Content.Headers.ContentLength);

            // Without the UnRAR tool the content can't be read: an error answer, without the inner file's length.
            using var failed = await client.GetAsync(url);
            Assert.Equal(HttpStatusCode.InternalServerError, failed.StatusCode);
            Assert.NotEqual(70, failed.Content.Headers.ContentLength);

            // The UnRAR stand-in (stubs/UnRAR) where the route runs it.
            File.CreateSymbolicLink(Path.Combine(host.ApplicationPaths.ProgramDataPath, "UnRAR.exe"), Path.Combine(AppContext.BaseDirectory, OperatingSystem.IsWindows() ? "UnRAR.exe" : "UnRAR"));
            // With UnRAR linked into the program data folder, the same GET now returns the clip
            // byte for byte.
            Assert.Equal(clip, await client.GetByteArrayAsync(url));
        }

        [Fact]
        public void PlaylistsMigration_RunsOnceAfterTheStartupWizard()
        {
            // A Folder item named Playlists with a path under the host's plugins folder;
            // backslashes are doubled so Windows paths stay valid JSON.
            using var host = NewHost("{\"IsStartupWizardCompleted\": true}", dir => "[{\"Type\": \"Folder\", \"InternalId\": 1, \"Name\": \"Playlists\", \"Path\": \""
                + Path.Combine(dir, "plugins", "Playlists").Replace("\\", "\\\\") + "\"}]");
            var playlists = Path.Combine(host.ApplicationPaths.DataPath, "playlists");

            host.Start();

            // The migration removed the old Playlists folder item.
            Assert.Null(host.Resolve<ILibraryManager>().GetItemById(1));
            Assert.True(Directory.Exists(playlists));
            // Spaces are stripped so the check does not depend on how system.json is formatted.
            Assert.Contains("\"PlaylistsMigrated\":true", File.ReadAllText(Path.Combine(host.ApplicationPaths.ConfigurationDirectoryPath, "system.json")).Replace(" ", string.Empty));
            // A fresh entry point must not recreate the deleted folder, showing that the saved
            // flag stops a second run.
            Directory.Delete(playlists);
            ((IServerEntryPoint)host.CreateInstance(typeof(PlaylistsEntryPoint))).Run();
            Assert.False(Directory.Exists(playlists));
        }

        [Fact]
        public void PlaylistsMigration_WaitsForTheStartupWizard()
        {
            using var host = NewHost();

            host.Start();

            Assert.False(host.Resolve<IServerConfigurationManager>().Configuration.PlaylistsMigrated);
            Assert.False(Directory.Exists(Path.Combine(host.ApplicationPaths.DataPath, "playlists")));
        }

        [Fact]
        public async Task SharedFileStream_ServesTheRecordingFilesInOrderAsTheyGrow()
        {
            using var host = NewHost();
            var dir = Directory.CreateTempSubdirectory("rec").FullName;
            var first = Path.Combine(dir, "rec.ts");
            File.WriteAllBytes(first, new byte[] { 1, 2 });
            // A different base name, so other.ts is neither served nor deleted.
            File.WriteAllBytes(Path.Combine(dir, "other.ts"), new byte[] { 9 });

            // As the Hauppauge tuner opens it on the file path its helper prints.
            var stream = new SharedFileStream(new MediaSourceInfo(), new TunerHostInfo { Id = "t" }, first, "s", new ManagedFileSystem(), host.Logger, host.ApplicationPaths, host) { EnableMultiFileSupport = true };
            // Open points the media source at the server's own HTTP route for this stream, keyed
            // by its UniqueId.
            await stream.Open(CancellationToken.None);
            Assert.Equal(host.GetLocalApiUrl("127.0.0.1") + "/LiveTv/LiveStreamFiles/" + stream.UniqueId + "/stream.ts", stream.MediaSource.Path);
            Assert.Equal(MediaProtocol.Http, stream.MediaSource.Protocol);

            var output = new MemoryStream();
            // Started, not awaited, so the copy reads while the test keeps writing.
            var copy = stream.CopyToAsync(output, CancellationToken.None);
            await Task.Delay(300);
            // FileShare.ReadWrite lets the test append while the stream still holds the file open.
            using (var file = new FileStream(first, FileMode.Append, FileAccess.Write, FileShare.ReadWrite))
            {
                file.WriteByte(3);
            }

            await Task.Delay(100);
            // rec_1.ts follows rec.ts in the multi-file sequence; once it appears the stream moves
            // on to it.
            File.WriteAllBytes(Path.Combine(dir, "rec_1.ts"), new byte[] { 4, 5 });
            await copy;

            // 1, 2 from the start, 3 appended to rec.ts, 4, 5 from rec_1.ts: the files are read in
            // order and the first one's growth is kept.
            Assert.Equal(new byte[] { 1, 2, 3, 4, 5 }, output.ToArray());
            await stream.DeleteTempFiles();
            Assert.Equal(new[] { "other.ts" }, Directory.GetFiles(dir).Select(Path.GetFileName));
        }

        /// <summary>A RAR 4 archive of stored files: marker, main header, a header and the data of each file, end.</summary>
        private static byte[] Rar(params (string Name, byte[] Data)[] files)
        {
            var archive = new MemoryStream();
            archive.Write(Encoding.ASCII.GetBytes("Rar!\u001a\u0007\0"));
            // Main header with no flags and a six-byte zero body.
            Block(archive, 0x73, 0, new byte[6]);
            foreach (var (name, data) in files)
            {
                var header = new MemoryStream();
                var writer = new BinaryWriter(header);
                // Both sizes are the data length, since the data is written as is.
                writer.Write(data.Length);
                writer.Write(data.Length);
                writer.Write((byte)3);
                // This CRC covers the file's data only; Block takes the header's own CRC.
                writer.Write(Crc32(data));
                writer.Write(0x5A000000);
                writer.Write((byte)29);
                writer.Write((byte)0x30);
                writer.Write((short)name.Length);
                writer.Write(0x81A4);
                writer.Write(Encoding.ASCII.GetBytes(name));
                // The data follows its file header directly.
                Block(archive, 0x74, 0x8000, header.ToArray());
                archive.Write(data);
            }

            // An empty body, so the end block's size field is 7.
            Block(archive, 0x7B, 0x4000, new byte[0]);
            return archive.ToArray();
        }

        private static void Block(Stream archive, byte type, ushort flags, byte[] body)
        {
            // The size counts the two CRC bytes as well: 7 + body length, e.g. 13 for the main
            // header's six-byte body.
            var block = new byte[] { type }.Concat(BitConverter.GetBytes(flags)).Concat(BitConverter.GetBytes((ushort)(7 + body.Length))).Concat(body).ToArray();
            // Only the low 16 bits of the CRC-32 over type, flags, size and body are stored, ahead
            // of the block.
            archive.Write(BitConverter.GetBytes((ushort)Crc32(block)));
            archive.Write(block);
        }

        private static uint Crc32(byte[] data)
        {
            var crc = uint.MaxValue;
            foreach (var b in data)
            {
                crc ^= b;
                for (var k = 0; k < 8; k++)
                {
                    // 0 - (crc & 1) is all ones when the bit shifted out is 1 and zero otherwise,
                    // so the polynomial is XORed in only on a 1 bit, with no branch.
                    crc = (crc >> 1) ^ (0xEDB88320 & (0 - (crc & 1)));
                }
            }

            return ~crc;
        }
    }
}
