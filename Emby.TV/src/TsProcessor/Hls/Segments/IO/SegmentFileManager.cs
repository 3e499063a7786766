/*
 * Prepares the folder that holds segment files and builds the names and paths of those files. The
 * constructor checks the options and creates the target and segment folders. It handles files left
 * in the segment folder by deleting existing .ts files, or by throwing when overwriting is off.
 * Accessors then use it to create, name and delete individual segment files.
 */
using System;
using System.IO;
using System.Linq;
using Emby.Media.Common.Extensions;
using Emby.TV.Dtv.Model.Options;

namespace Emby.TV.TsProcessor.Hls.Segments.IO
{
    public class SegmentFileManager
    {
        private const string SegmentFolderSuffix = "segments";
        /// <summary>
        /// Example: segment 42 of rendition 1 gives "s_00042_1.ts".
        /// </summary>
        private const string SegmentFileNamePattern = "s_{0:D5}_{1}.ts";

        private readonly HlsOutputOptions hlsOutputOptions;

        private string segmentFolderPath;
        private string segmentFolderName;
        private string outputFolder;
        private string segmentPathPattern;

        public SegmentFileManager(HlsOutputOptions hlsOutputOptions)
        {
            this.hlsOutputOptions = hlsOutputOptions;
            PrepareOutput();
        }

        public string SegmentFolderName => segmentFolderName;

        public string SegmentFolderPath => segmentFolderPath;

        public string OutputFolder => outputFolder;

        public string GetFileName(int segmentNumber, int renditionId)
        {
            // D5 sets only a minimum width, so segment 123456 of rendition 0 gives s_123456_0.ts.
            return string.Format(SegmentFileNamePattern, segmentNumber, renditionId);
        }

        public Stream OpenStreamCore(string fileName)
        {
            // A write-only stream shared for reading and writing, so readers can open the same
            // path while the segment is being written.
            return new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
        }

        public bool DeleteFile(string fileName)
        {
            // Returns false without error when the file is already gone.
            if (File.Exists(fileName))
            {
                File.Delete(fileName);
                return true;
            }

            return false;
        }

        private void PrepareOutput()
        {
            PrepareFileNames();

            if (!Directory.Exists(hlsOutputOptions.TargetFolder))
            {
                Directory.CreateDirectory(hlsOutputOptions.TargetFolder);
            }

            outputFolder = hlsOutputOptions.TargetFolder;

            // Any file counts, not only .ts files: with OverwriteExisting only the .ts files are
            // deleted and other files stay, and without it any file makes the constructor throw
            // IOException.
            if (Directory.Exists(segmentFolderPath))
            {
                if (Directory.EnumerateFiles(segmentFolderPath).Any())
                {
                    if (hlsOutputOptions.OverwriteExisting)
                    {
                        DirectoryInfo targetDirectory = new DirectoryInfo(segmentFolderPath);

                        targetDirectory.GetFiles("*.ts").ToList().ForEach(f => f.Delete());
                    }
                    else
                    {
                        throw new IOException("HlsOutput Target segment folder already exists.");
                    }
                }
            }
            else
            {
                // With no OutputName the segment folder is the target folder, which exists by now,
                // so this branch is reached only for a named subfolder.
                Directory.CreateDirectory(segmentFolderPath);
            }
        }

        private void PrepareFileNames()
        {
            // Runs before any folder is touched, so a blank TargetFolder fails with
            // ArgumentException and nothing is created.
            if (String.IsNullOrWhiteSpace(hlsOutputOptions.TargetFolder))
            {
                throw new ArgumentException("HlsOutput: TargetFolder is empty");
            }

            if (hlsOutputOptions.OutputName.IsNotEmpty())
            {
                // Example: an OutputName of " news " gives the folder news_segments inside
                // TargetFolder.
                segmentFolderName = $"{hlsOutputOptions.OutputName.Trim()}_{SegmentFolderSuffix}";
                segmentFolderPath = Path.Combine(hlsOutputOptions.TargetFolder, segmentFolderName);
            }
            else
            {
                segmentFolderPath = hlsOutputOptions.TargetFolder;
            }

            segmentPathPattern = Path.Combine(segmentFolderPath, SegmentFileNamePattern);
        }
    }
}
