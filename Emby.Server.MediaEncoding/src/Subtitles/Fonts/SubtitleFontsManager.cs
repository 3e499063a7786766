/*
 * Keeps font attachments from media files cached on disk and copies them into per-transcode
 * folders. Initialize loads earlier extractions from the subtitle fonts folder into a
 * SubtitleFontStore, reading each font's name and size from its file name. CheckExtractFonts looks
 * up each TTF or OTF attachment in that store. For missing ones it runs ffmpeg to dump the
 * attachment into the folder, with the size inserted before the extension.
 * CreateTranscodingFontsDir runs that check first and then copies the cached fonts that match
 * attachments into the target folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Streams;
using Emby.Model.ProcessRun;
using Emby.ProcessRun.Common;
using Emby.ProcessRun.Manager;
using Emby.Server.MediaEncoding.Unified.Ffmpeg;
using MediaBrowser.Common;
using MediaBrowser.Controller.Configuration;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.IO;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.MediaInfo;
using MediaBrowser.Model.System;

namespace Emby.Server.MediaEncoding.Subtitles.Fonts;

public sealed class SubtitleFontsManager : ISubtitleFontsManager
{
    private readonly IApplicationHost applicationHost;
    private readonly IEnvironmentInfo environmentInfo;
    private readonly IFfmpegManager ffmpegManager;
    private readonly IFileSystem fileSystem;
    private readonly ILogger logger;
    private readonly IProcessManager processManager;
    private readonly IMediaEncoder mediaEncoder;
    private readonly string subtitleFontsPath;

    private readonly SubtitleFontStore fontStore;

    /// <summary>
    /// Passed to the runner as the wait limit, in milliseconds, for one extraction. The default is
    /// 10 seconds.
    /// </summary>
    public int TotalTimeoutMs { get; set; } = 10000;

    public SubtitleFontsManager(
        ILogger logger,
        IServerConfigurationManager configurationManager,
        IFileSystem fileSystem,
        IProcessManager processManager,
        IApplicationHost applicationHost,
        IEnvironmentInfo environmentInfo,
        IFfmpegManager ffmpegManager,
        IMediaEncoder mediaEncoder)
    {
        this.logger = logger;
        this.fileSystem = fileSystem;
        this.processManager = processManager;
        this.applicationHost = applicationHost;
        this.environmentInfo = environmentInfo;
        this.ffmpegManager = ffmpegManager;
        this.fontStore = new SubtitleFontStore();
        this.subtitleFontsPath = configurationManager.ApplicationPaths.SubtitleFontsPath;
        this.mediaEncoder = mediaEncoder;
    }

    public void Initialize()
    {
        try
        {
            var files = fileSystem.GetFiles(subtitleFontsPath, false);
            foreach (var file in files)
            {
                // Reverses the save naming. "My.Font.500.ttf" yields size 500, and removing that
                // part gives the key "My.Font.ttf", which matches the attachment file name used
                // for lookups. Files with fewer than three parts, or with no integer second from
                // last, are skipped.
                var fontNameParts = file.Name.Split('.').ToList();
                if (fontNameParts.Count < 3 ||
                    !int.TryParse(fontNameParts[^2], NumberStyles.Integer, CultureInfo.InvariantCulture, out var size))
                {
                    continue;
                }

                fontNameParts.RemoveAt(fontNameParts.Count - 2);
                var fontKey = string.Join('.', fontNameParts);
                var subtitleFont = new SubtitleFont(fontKey, file.FullName, size);
                _ = this.fontStore.AddFont(subtitleFont);
            }
        }
        catch (DirectoryNotFoundException)
        {
            // Not a problem. Will be created later when needed
        }
        catch (Exception e)
        {
            // Any other failure is logged, and the store keeps whatever was loaded before it.
            logger.ErrorException("Error in SubtitleFontsManager.Initialize", e);
        }
    }

    /// <summary>
    /// Returns false without touching disk when the source has no text subtitle stream. Returns
    /// true only if at least one font was copied.
    /// </summary>
    public async Task<bool> CreateTranscodingFontsDir(
        MediaSourceInfo mediaSource,
        string targetDir,
        CancellationToken cancellationToken)
    {
        var count = 0;
        var sw = new Stopwatch();
        sw.Start();
        if (!CheckHasTextSubtitles(mediaSource))
        {
            return false;
        }

        // The result is ignored; this call fills the store so the lookups below find newly
        // extracted fonts. Extraction errors are logged here, not thrown, so a failed font is
        // simply missing from the store.
        _ = await CheckExtractFonts(mediaSource, cancellationToken).ConfigureAwait(false);

        try
        {
            fileSystem.CreateDirectory(targetDir);
        }
        catch (IOException e)
        {
            logger.ErrorException("Error creating directory {0}", e, targetDir);
            return false;
        }

        foreach (var mediaAttachment in mediaSource.MediaStreams.Where(e => e.Type == MediaStreamType.Attachment))
        {
            var attachmentStream = mediaAttachment.AsAttachmentStream();
            var attType = attachmentStream.AttachmentType;
            if (attType is AttachmentTypes.ttf or AttachmentTypes.otf
                && attachmentStream.AttachmentSize is > 0
                && this.fontStore.TryGetFont(attachmentStream.FileName, attachmentStream.AttachmentSize.Value, out var subtitleFont))
            {
                // The copy takes the original attachment name without the size and overwrites any
                // existing file. Path.GetFileName keeps it inside targetDir.
                var fileSavePath = Path.Combine(targetDir, Path.GetFileName(subtitleFont.FontName));
                try
                {
                    fileSystem.CopyFile(subtitleFont.FullPath, fileSavePath, true);
                    count++;
                }
                catch (IOException e)
                {
                    // A failed copy is logged and not counted, and the loop goes on with the other
                    // fonts.
                    logger.ErrorException("Error copying file from {0} to {1}", e, subtitleFont.FullPath, fileSavePath);
                }
            }
        }

        sw.Stop();
        if (count > 0)
        {
            logger.Info("Extracted {0} font attachments in {1}", count, sw);
        }

        return count > 0;
    }

    /// <summary>
    /// True when at least one font attachment is cached after this call, whether it was already
    /// present or newly extracted.
    /// </summary>
    public async Task<bool> CheckExtractFonts(MediaSourceInfo mediaSource, CancellationToken cancellationToken)
    {
        var res = await CheckExtractFonts(mediaSource, mediaSource.MediaStreams, false, cancellationToken).ConfigureAwait(false);
        return res.Count > 0;
    }

    /// <summary>
    /// Runs the same pass with throwExceptions true, so the first failed extraction propagates
    /// after it is logged.
    /// </summary>
    public Task<List<Tuple<MediaStream, SubtitleFontInfo>>> ExtractFonts(MediaSourceInfo mediaSource, List<MediaStream> mediaStreams, CancellationToken cancellationToken)
    {
        return CheckExtractFonts(mediaSource, mediaStreams, true, cancellationToken);
    }

    /// <summary>
    /// Returns each TTF or OTF attachment with a positive size, paired with its cached path and
    /// size. Attachments of other types are ignored, and font attachments with a zero or missing
    /// size are logged and skipped.
    /// </summary>
    public async Task<List<Tuple<MediaStream, SubtitleFontInfo>>> CheckExtractFonts(MediaSourceInfo mediaSource, List<MediaStream> mediaStreams,
        bool throwExceptions, CancellationToken cancellationToken)
    {
        var res = new List<Tuple<MediaStream, SubtitleFontInfo>>();
        foreach (var mediaAttachment in mediaStreams.Where(e => e.Type == MediaStreamType.Attachment))
        {
            var attachmentStream = mediaAttachment.AsAttachmentStream();
            var attType = attachmentStream.AttachmentType;
            if (attType is AttachmentTypes.ttf or AttachmentTypes.otf)
            {
                if (attachmentStream.AttachmentSize is > 0)
                {
                    if (this.fontStore.TryGetFont(attachmentStream.FileName, attachmentStream.AttachmentSize.Value, out var font))
                    {
                        res.Add(new Tuple<MediaStream, SubtitleFontInfo>(mediaAttachment,
                            new SubtitleFontInfo
                            {
                                Path = font.FullPath,
                                FileSize = font.FileSize
                            }));
                    }
                    else
                    {
                        // A name without a dot has no extension to put the size in front of, so it
                        // is skipped.
                        var fontNameParts = attachmentStream.FileName.Split('.').ToList();
                        if (fontNameParts.Count < 2)
                        {
                            logger.Warn(
                                "Invalid font attachment name: '{0}' in file {1}",
                                attachmentStream.FileName,
                                mediaSource.Path);
                            continue;
                        }

                        // Example: "My.Font.ttf" of 500 bytes becomes "My.Font.500.ttf", the form
                        // Initialize parses back.
                        fontNameParts.Insert(fontNameParts.Count - 1, attachmentStream.AttachmentSize.Value.ToString("D", CultureInfo.InvariantCulture));

                        var filePath = string.Join('.', fontNameParts);
                        var fileSavePath = Path.Combine(this.subtitleFontsPath, Path.GetFileName(filePath));
                        try
                        {
                            await RunExtraction(attachmentStream, mediaSource.Path, mediaSource.Protocol, fileSavePath, cancellationToken).ConfigureAwait(false);
                            var subtitleFont = new SubtitleFont(attachmentStream.FileName, fileSavePath, attachmentStream.AttachmentSize.Value);
                            // The font is stored under the original attachment name, so later
                            // lookups by FileName and size hit this entry.
                            this.fontStore.AddFont(subtitleFont);
                            res.Add(new Tuple<MediaStream, SubtitleFontInfo>(mediaAttachment,
                                new SubtitleFontInfo
                                {
                                    Path = fileSavePath,
                                    FileSize = subtitleFont.FileSize
                                }));
                        }
                        catch (OperationCanceledException)
                        {
                            // Cancellation propagates whatever the value of throwExceptions.
                            throw;
                        }
                        catch (Exception e)
                        {
                            logger.ErrorException(
                                "Error extracting font attachment  '{0}' in file {1}",
                                e,
                                attachmentStream.FileName,
                                mediaSource.Path);
                            if (throwExceptions)
                            {
                                throw;
                            }
                        }
                    }
                }
                else
                {
                    logger.Warn(
                        "Missing attachment size for font '{0}' in file {1}",
                        attachmentStream.FileName,
                        mediaSource.Path);
                }
            }
        }

        return res;
    }

    private bool CheckHasTextSubtitles(MediaSourceInfo mediaSource)
    {
        foreach (var mediaStream in mediaSource.MediaStreams.Where(e => e.Type == MediaStreamType.Subtitle))
        {
            if (mediaStream.IsTextSubtitleStream)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Escapes a value that will be placed inside double quotes. Backslashes before a quote are
    /// doubled and the quote is escaped, and trailing backslashes are doubled so they do not escape
    /// the closing quote. For example, a\"b becomes a\\\"b and C:\dir\ becomes C:\dir\\. Null or
    /// empty values come back unchanged.
    /// </summary>
    private static string EscapeArgument(string value)
    {
        if (string.IsNullOrEmpty(value))
        {
            return value;
        }

        var escaped = Regex.Replace(value, "(\\\\*)\"", m => m.Groups[1].Value + m.Groups[1].Value + "\\\"");
        return Regex.Replace(escaped, "(\\\\+)$", m => m.Groups[1].Value + m.Groups[1].Value);
    }

    private async Task RunExtraction(AttachmentStream attachmentStream, string mediaFilePath, MediaProtocol protocol, string outputPath, CancellationToken cancellationToken)
    {
        // Creates the output folder so it exists before ffmpeg writes the file.
        this.fileSystem.CreateDirectory(this.fileSystem.GetDirectoryName(outputPath));

        _ = this.mediaEncoder.GetInputArgument(mediaFilePath, protocol);

        // -y overwrites an existing output and -v quiet silences logging. -dump_attachment with
        // the stream index writes that attachment to the quoted path, and it comes before -i
        // because it applies to the input that follows.
        var commandLineArgs = string.Format(
            CultureInfo.InvariantCulture,
            "-y -v quiet -dump_attachment:{0:D} \"{1}\" -i \"{2}\"",
            attachmentStream.Index,
            EscapeArgument(outputPath),
            EscapeArgument(mediaFilePath));

        using var runner = new AttachmentExtractRunner("SubtitleFontsManager", null, applicationHost, logger, mediaFilePath);
        try
        {
            runner.Start(commandLineArgs);
            // Waits up to TotalTimeoutMs, and the token can cancel the wait.
            using var processTask = runner.WaitForExitAsync(TotalTimeoutMs, cancellationToken);
            await processTask.ConfigureAwait(false);

            if (!runner.Result.ExitCode.HasValue)
            {
                await Task.Delay(TimeSpanExtensions.ms(100)).ConfigureAwait(false);
            }

            // A missing exit code counts as -1, so a null standard output, or a missing or
            // negative exit code, raises an error.
            if (runner.Result.StandardOutput is null || (runner.Result.ExitCode ?? -1) < 0)
            {
                throw new Exception(
                    string.Format(
                        CultureInfo.InvariantCulture,
                        "Error running ffmpeg {0} for {1} - Command: {2}",
                        "SubtitleFontsManager",
                        mediaFilePath,
                        commandLineArgs));
            }
        }
        catch (OperationCanceledException)
        {
            throw;
        }
        catch (Exception ex)
        {
            // Errors other than cancellation, including the one thrown above, are logged together
            // with the runner's output and then rethrown to CheckExtractFonts.
            this.logger.ErrorException("Error running {0} {1}", ex, runner.Name, commandLineArgs);
            runner.LogOutput(LogSeverity.Error);
            throw;
        }
    }
}
