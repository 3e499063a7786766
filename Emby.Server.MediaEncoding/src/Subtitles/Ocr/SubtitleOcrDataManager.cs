using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Emby.Media.Model.Streams;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Configuration.Subtitles.Enums;
using Emby.Server.MediaEncoding.Configuration.Subtitles.OptionGroups;
using MediaBrowser.Controller.Configuration;
using MediaBrowser.Model.Logging;

namespace Emby.Server.MediaEncoding.Subtitles.Ocr;

/// <summary>
/// Knows the OCR language models by the tesseract data files ("code.traineddata") in the server's
/// OCR data folder, and decides whether a graphical subtitle stream can be converted to text.
/// </summary>
public sealed class SubtitleOcrDataManager : ISubtitleOcrDataManager
{
    private const string ModelExtension = ".traineddata";

    private readonly IServerConfigurationManager configurationManager;
    private readonly ILogger logger;
    private List<OcrModelStatus> models = new();

    public SubtitleOcrDataManager(IServerConfigurationManager configurationManager, ILogManager logManager)
    {
        this.configurationManager = configurationManager;
        logger = logManager.GetLogger(nameof(SubtitleOcrDataManager));
        CheckDownloadOcrData(CancellationToken.None);
    }

    public IReadOnlyList<OcrModelStatus> OcrModelStatusList => models;

    /// <summary>
    /// Reads the models in the OCR data folder again. The data files are not fetched: they are
    /// placed in the folder (tesseract's language data).
    /// </summary>
    public void CheckDownloadOcrData(CancellationToken cancellationToken)
    {
        var path = configurationManager.ApplicationPaths.OcrDataPath;
        var found = Directory.Exists(path)
            ? Directory.GetFiles(path, "*" + ModelExtension)
                .Select(f => Path.GetFileNameWithoutExtension(f))
                .OrderBy(code => code, StringComparer.OrdinalIgnoreCase)
                .Select(code => new OcrModelStatus { Code = code, Language = code, IsDownloaded = true })
                .ToList()
            : new List<OcrModelStatus>();
        logger.Info("OCR models in {0}: {1}", path, found.Count);
        models = found;
    }

    /// <summary>
    /// True when the stream is graphical and a model fits its language under the configured
    /// conditions: a selected language that the stream has, else (per condition) the default
    /// language.
    /// </summary>
    public bool CheckCanConvertViaOcr(SubtitleStream subtitleStream, SubtitleOptionsOcr options, out OcrModelStatus model, ValidationLog log)
    {
        model = null;
        if (subtitleStream is null || !subtitleStream.IsGraphical)
        {
            log.AddDebug("OCR: the subtitle stream is not graphical");
            return false;
        }

        var selected = (options.SelectedLanguages ?? string.Empty).Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
        var language = subtitleStream.Language;
        var languageKnown = !string.IsNullOrEmpty(language);
        string code = null;
        if (languageKnown && selected.Contains(language, StringComparer.OrdinalIgnoreCase))
        {
            code = language;
        }
        else if (options.Conditions == SubtitleOcrConditions.Always
                 || (options.Conditions == SubtitleOcrConditions.SelectedAndUnknownLanguages && !languageKnown))
        {
            code = options.DefaultLanguage;
        }

        model = models.FirstOrDefault(m => string.Equals(m.Code, code, StringComparison.OrdinalIgnoreCase));
        if (model is null)
        {
            log.AddInfo("OCR: no language model for '{0}'", language ?? "unknown");
            return false;
        }

        return true;
    }
}
