/*
 * Loads, caches and saves the subtitle settings and prepares them for the editor. GetOptions loads
 * the stored settings once. On every call it then recomputes capability flags from ffmpeg, forces
 * OCR conversion off when the OCR filter is absent, attaches the flags and refreshes the OCR model
 * list. SetOptions applies the same coercion before saving, replaces the cache, and starts the OCR
 * data check when OCR conversion is on.
 */
using System;
using System.Threading;
using Emby.Server.MediaEncoding.Subtitles.Ocr;
using MediaBrowser.Common.Configuration;
using MediaBrowser.Controller.Configuration;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Model.GenericEdit;
using MediaBrowser.Model.Logging;

namespace Emby.Server.MediaEncoding.Configuration.Subtitles;

public sealed class SubtitleOptionsManager : IEncodingSubtitleOptionsManager
{
    private readonly IServerConfigurationManager serverConfigurationManager;
    private readonly SubtitleOcrDataManager ocrDataManager;
    private readonly IFfmpegManager ffmpegManager;

    private SubtitleOptions options;
    private readonly ILogger logger;

    public SubtitleOptionsManager(
        IServerConfigurationManager serverConfigurationManager,
        ISubtitleOcrDataManager ocrDataManager,
        IFfmpegManager ffmpegManager,
        ILogManager logManager)
    {
        this.serverConfigurationManager = serverConfigurationManager;
        // The interface is cast to the concrete manager, so any other implementation throws
        // InvalidCastException here.
        this.ocrDataManager = (SubtitleOcrDataManager)ocrDataManager;
        this.ffmpegManager = ffmpegManager;
        logger = logManager.GetLogger(nameof(SubtitleOptionsManager));
    }

    public IEditableObject GetOptions()
    {
        // Loaded only on first use; later calls reuse the cached instance.
        options ??= LoadSubtitleOptions();

        var optionsVisibility = GetSubtitleOptionsVisibility();
        CoerceOptionValues(optionsVisibility, options);
        options.SetVisibility(optionsVisibility);

        options.SubtitleOptionsOcr.SetOcrModels(ocrDataManager.OcrModelStatusList);

        return options;
    }

    private void CoerceOptionValues(SubtitleOptionsVisibility optionsVisibility, SubtitleOptions subtitleOptions)
    {
        if (!optionsVisibility.IsSubtitleOcrAvailable)
        {
            subtitleOptions.SubtitleOptionsOcr.EnableOcrConversion = false;
        }
    }

    public SubtitleOptionsVisibility GetSubtitleOptionsVisibility()
    {
        return new SubtitleOptionsVisibility(ffmpegManager);
    }

    public void SetOptions(IEditableObject subtitleOptions)
    {
        if (subtitleOptions is null)
        {
            throw new ArgumentNullException(nameof(subtitleOptions), nameof(SetOptions));
        }

        // The cast throws InvalidCastException for any other IEditableObject implementation.
        var newOptions = (SubtitleOptions)subtitleOptions;

        var optionsVisibility = GetSubtitleOptionsVisibility();
        CoerceOptionValues(optionsVisibility, newOptions);
        newOptions.SetVisibility(optionsVisibility);

        // Saving happens before the cache is replaced, so if saving throws, the previously cached
        // options stay in use.
        SaveSubtitleOptions(newOptions);
        options = newOptions;

        if (options.SubtitleOptionsOcr.EnableOcrConversion)
        {
            // start the download process
            ocrDataManager.CheckDownloadOcrData(CancellationToken.None);
        }
    }

    private SubtitleOptions LoadSubtitleOptions()
    {
        var newOptions = serverConfigurationManager.GetConfiguration(SubtitleOptionsStore.SubtitleOptionsKey) as SubtitleOptions;
        // A missing entry, or one of another type, yields default settings.
        return newOptions ?? new();
    }

    private void SaveSubtitleOptions(SubtitleOptions subtitleOptions)
    {
        serverConfigurationManager.SaveConfiguration(SubtitleOptionsStore.SubtitleOptionsKey, subtitleOptions);
    }
}
