/*
 * Runs the updater's entry point in-process on a temporary program folder and checks the files it
 * leaves behind. A readable package replaces the folder's contents and keeps the previous folder
 * as system.old, while a truncated package leaves the old folder in place with no system.old. In
 * both cases the package is deleted and the restart command runs.
 */
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Threading;
using Xunit;

namespace Tests.Updater
{
    public class UpdaterTests
    {
        // Runs the updater's Main as the server starts it: package, program folder, restart-info file, log folder.
        private static (string root, string package, string marker) RunUpdate(bool truncated)
        {
            var root = Directory.CreateTempSubdirectory("updater").FullName;
            var system = Directory.CreateDirectory(Path.Combine(root, "system")).FullName;
            // A file from the previous install, used to tell the old folder from the new one.
            File.WriteAllText(Path.Combine(system, "old.txt"), "old");

            var package = Path.Combine(root, "update.zip");
            using (var zip = ZipFile.Open(package, ZipArchiveMode.Create))
            {
                using var writer = new StreamWriter(zip.CreateEntry("system/new.txt").Open());
                writer.Write(new string('n', 5000));
            }
            // A zip keeps its central directory at the end, so keeping only the first half of the
            // file makes the archive unreadable.
            if (truncated)
            {
                var bytes = File.ReadAllBytes(package);
                File.WriteAllBytes(package, bytes[..(bytes.Length / 2)]);
            }

            var marker = Path.Combine(root, "restarted");
            var restartInfo = Path.Combine(root, "restart.txt");
            // The first line is the program to start and the second its arguments; the shell
            // writes into the marker file, which proves the restart ran.
            File.WriteAllLines(restartInfo, new[] { "/bin/sh", "-c \"echo up > '" + marker + "'\"" });

            Assembly.Load("Emby.Server.Updater").EntryPoint.Invoke(null, new object[] { new[] { package, system, restartInfo, Path.Combine(root, "logs") } });
            // The restart runs as a separate process, so this waits up to 100 × 50 ms, five
            // seconds, for the marker.
            for (var i = 0; i < 100 && !File.Exists(marker); i++)
            {
                Thread.Sleep(50);
            }
            return (root, package, marker);
        }

        [Fact]
        public void ZipPackageIsAppliedThenPackageDeletedAndServerRestarted()
        {
            var (root, package, marker) = RunUpdate(truncated: false);

            Assert.True(File.Exists(Path.Combine(root, "system", "new.txt")));
            Assert.False(File.Exists(Path.Combine(root, "system", "old.txt")));
            Assert.True(File.Exists(Path.Combine(root, "system.old", "old.txt")));
            Assert.False(File.Exists(package));
            Assert.True(File.Exists(marker));
        }

        [Fact]
        public void TruncatedPackageIsRolledBack()
        {
            var (root, package, marker) = RunUpdate(truncated: true);

            Assert.True(File.Exists(Path.Combine(root, "system", "old.txt")));
            Assert.False(Directory.Exists(Path.Combine(root, "system.old")));
            Assert.False(File.Exists(package));
            Assert.True(File.Exists(marker));
        }
    }
}
