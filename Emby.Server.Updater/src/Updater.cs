/*
 * Replaces a system directory with the contents of an update archive. The current directory is
 * first moved aside to a sibling named system.old, replacing any earlier backup, and then the
 * archive is unpacked into the parent folder. The move and the extraction are wrapped in
 * DoWithRetry, and if extraction still fails, RollBack puts the backup back. Both .7z and .zip
 * packages are read with SharpCompress, keeping entry paths and overwriting existing files.
 */
using System;
using System.Globalization;
using System.IO;
using SharpCompress.Archives;
using SharpCompress.Archives.SevenZip;
using SharpCompress.Common;
using SharpCompress.Readers;
using SharpCompress.Readers.Zip;

namespace Emby.Server.Updater
{
    public class Updater
    {
        public static void Run(string archive, string systemPath, string tempDirectory)
        {
            Extract(archive, systemPath);
        }

        /// <summary>
        /// Extracts the specified update package
        /// </summary>
        private static void Extract(string archive, string systemPath)
        {
            // The backup sits beside systemPath, e.g. C:\app\system gives C:\app\system.old.
            string backupDir = Path.Combine(Path.GetDirectoryName(systemPath), "system.old");
            ExtractPackage(archive, systemPath, backupDir);
        }

        /// <summary>
        /// Extracts the package.
        /// </summary>
        /// <param name="archive">The archive.</param>
        /// <param name="systemDir">The system dir.</param>
        /// <param name="backupDir">The backup dir.</param>
        protected static void ExtractPackage(string archive, string systemDir, string backupDir)
        {
            // Failures deleting the old backup or moving systemDir are outside the try below, so
            // they propagate to the caller without RollBack.
            if (Directory.Exists(systemDir))
            {
                if (Directory.Exists(backupDir))
                {
                    Logger.Info("Deleting old backup directory: " + backupDir);
                    Directory.Delete(backupDir, true);
                }

                DoWithRetry(() =>
                {
                    Logger.Info(string.Format(CultureInfo.InvariantCulture, "Moving directory contents from {0} to {1}", systemDir, backupDir));
                    Directory.Move(systemDir, backupDir);
                });
            }

            try
            {
                DoWithRetry(() =>
                {
                    // Entries are written under the parent of systemDir with their full paths, so
                    // the archive's own top-level folder decides whether files land back in
                    // systemDir.
                    var location = Path.GetDirectoryName(systemDir);

                    TryCreateDirectory(location);

                    Logger.Info(string.Format(CultureInfo.InvariantCulture, "Extracting from archive {0}", archive));

                    try
                    {
                        // The extension, compared ignoring case, picks the 7z or zip reader.
                        if (string.Equals(Path.GetExtension(archive), ".7z", StringComparison.OrdinalIgnoreCase))
                        {
                            ExtractAllFrom7z(archive, location, true);
                        }
                        else if (string.Equals(Path.GetExtension(archive), ".zip", StringComparison.OrdinalIgnoreCase))
                        {
                            ExtractAllFromZip(archive, location, true);
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.ErrorException(string.Format(CultureInfo.InvariantCulture, "Error extracting from archive {0}", archive), ex);
                        // Rethrowing lets DoWithRetry try again, and after its last attempt lets
                        // the outer catch roll back.
                        throw;
                    }
                });
            }
            catch
            {
                // The exception ends here after RollBack, so Run returns normally and Program's
                // own error handler never sees an extraction failure; it has already been logged
                // above.
                RollBack(systemDir, backupDir);
            }
        }

        /// <summary>
        /// Failures are only logged, so extraction is still attempted.
        /// </summary>
        private static void TryCreateDirectory(string path)
        {
            try
            {
                Logger.Info(string.Format(CultureInfo.InvariantCulture, "Creating directory {0}", path));
                Directory.CreateDirectory(path);
            }
            catch (Exception ex)
            {
                Logger.ErrorException(string.Format(CultureInfo.InvariantCulture, "Error creating directory {0}", path), ex);
            }
        }

        /// <summary>
        /// Runs action up to four times: after each of the first three failures it sleeps 500 ms
        /// and tries again, and the fourth failure is rethrown, so a persistent error costs about
        /// 1.5 s of waiting.
        /// </summary>
        private static void DoWithRetry(Action action)
        {
            int retries = 0;
            bool ok = false;

            while (!ok)
            {
                try
                {
                    action();
                    ok = true;
                }
                catch (Exception)
                {
                    if (retries < 3)
                    {
                        System.Threading.Thread.Sleep(500); // delay a bit to give virus checkers a chance to let go
                        retries++;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Restores the backup directory in place of the system directory.
        /// </summary>
        /// <param name="systemDir">The system dir.</param>
        /// <param name="backupDir">The backup dir.</param>
        protected static void RollBack(string systemDir, string backupDir)
        {
            // With no backup, meaning systemDir did not exist before the update, nothing is
            // changed; otherwise the partly extracted directory is deleted first because
            // Directory.Move fails when the destination exists.
            if (Directory.Exists(backupDir))
            {
                // If the new folder exists, get rid of it
                if (Directory.Exists(systemDir))
                {
                    Directory.Delete(systemDir, true);
                }

                Logger.Info(string.Format(CultureInfo.InvariantCulture, "Rolling back directory contents from {0} to {1}", backupDir, systemDir));
                Directory.Move(backupDir, systemDir);
            }
        }

        /// <summary>
        /// The using declaration keeps the file open until the stream overload has finished reading
        /// it.
        /// </summary>
        private static void ExtractAllFromZip(string sourceFile, string targetPath, bool overwriteExistingFiles)
        {
            using FileStream fileStream = File.OpenRead(sourceFile);
            ExtractAllFromZip(fileStream, targetPath, overwriteExistingFiles);
        }

        private static void ExtractAllFromZip(Stream source, string targetPath, bool overwriteExistingFiles)
        {
            // ZipReader reads entries one after another from the stream; ExtractFullPath recreates
            // each entry's folder path under targetPath, and Overwrite replaces files already
            // there, which every caller here requests.
            using (var reader = ZipReader.Open(source, null))
            {
                var options = new ExtractionOptions();

                options.ExtractFullPath = true;
                if (overwriteExistingFiles)
                {
                    options.Overwrite = true;
                }

                reader.WriteAllToDirectory(targetPath, options);
            }
        }

        private static void ExtractAllFrom7z(string sourceFile, string targetPath, bool overwriteExistingFiles)
        {
            using FileStream fileStream = File.OpenRead(sourceFile);
            ExtractAllFrom7z(fileStream, targetPath, overwriteExistingFiles);
        }

        private static void ExtractAllFrom7z(Stream source, string targetPath, bool overwriteExistingFiles)
        {
            // A 7z archive is opened as a whole, and ExtractAllEntries yields a reader over every
            // entry, which is then written out the same way as the zip path.
            using (var archive = SevenZipArchive.Open(source, null))
            using (var reader = archive.ExtractAllEntries())
            {
                var options = new ExtractionOptions();

                options.ExtractFullPath = true;
                if (overwriteExistingFiles)
                {
                    options.Overwrite = true;
                }

                reader.WriteAllToDirectory(targetPath, options);
            }
        }
    }
}
