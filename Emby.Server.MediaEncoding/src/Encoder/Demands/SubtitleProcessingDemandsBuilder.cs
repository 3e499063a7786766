/*
 * Turns the subtitle options into an ordered DemandsList for one subtitle stream. A diagnostic
 * switch returns the list with no demands. A graphical stream either gains an OCR demand or
 * returns at once with nothing more. An ASS stream bound for another text format gains a
 * style-stripping demand unless AllowAssToText is set. Every stream that gets past these checks
 * then receives, in fixed order, a demand for each enabled content option: text modification 1,
 * text modification 2, censoring, speaker prefix.
 */
using System;
using System.IO;
using System.Linq;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Streams;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Configuration;
using Emby.Server.MediaEncoding.Configuration.Subtitles;
using Emby.Server.MediaEncoding.Configuration.Subtitles.Enums;
using Emby.Server.MediaEncoding.Encoder.Demands.SubtitleProcessing;
using Emby.Server.MediaEncoding.Subtitles.Ocr;
using MediaBrowser.Controller;
using MediaBrowser.Controller.Configuration;

namespace Emby.Server.MediaEncoding.Encoder.Demands;

/// <summary>
/// Builds the processing demands of one subtitle stream from the subtitle options, in the order
/// the filters run: OCR of graphical subtitles, stripping of ASS styles, the two text
/// modifications, censoring and the speaker prefix.
/// </summary>
public sealed class SubtitleProcessingDemandsBuilder
{
    /// <summary>
    /// The built-in censor word list, in the server's data folder.
    /// </summary>
    private const string BuiltInWordListFileName = "censorwords_en.txt";

    private readonly IServerApplicationHost appHost;
    private readonly SubtitleOptions subtitleOptions;
    private readonly EncodingDiagnosticOptions diagnosticOptions;
    /// <summary>
    /// The diagnostic-disable notice is written here, and the log is also passed to
    /// CheckCanConvertViaOcr, which may record why OCR is not possible.
    /// </summary>
    private readonly ValidationLog log;

    public SubtitleProcessingDemandsBuilder(IServerApplicationHost appHost, SubtitleOptions subtitleOptions, EncodingDiagnosticOptions diagnosticOptions, ValidationLog log)
    {
        this.appHost = appHost;
        this.subtitleOptions = subtitleOptions;
        this.diagnosticOptions = diagnosticOptions;
        this.log = log;
    }

    /// <summary>
    /// The Add calls must keep their order, because the list follows the order in which the filters
    /// run. Example: a non-graphical, non-ASS stream with TextMod1 set to ToUpper and censoring on
    /// yields TextModDemand, then CensorDemand. videoStream may be null.
    /// </summary>
    public DemandsList BuildProcessingDemands(OutputStreamInfo subtitle, SubtitleStream subtitleStream, VideoStream videoStream)
    {
        var list = new DemandsList(subtitleStream);
        // This check comes first, so the switch also suppresses OCR.
        if (diagnosticOptions.TranscodingOptions.DisableSubtitleFiltering)
        {
            log.AddInfo("Subtitle filtering is disabled by the diagnostic options");
            return list;
        }

        var outputCodec = subtitle.GetActualCodec();
        // outputIsText is true only when the actual codec is non-empty, resolves by name or alias
        // to a SubtitleMediaTypes value, and that type is not graphic. An unrecognised codec name
        // therefore counts as not text.
        var outputIsText = !string.IsNullOrEmpty(outputCodec)
            && outputCodec.EnumFromStringOrAlias<SubtitleMediaTypes>() is { } outputType && !outputType.GetIsGraphic();

        if (subtitleStream.IsGraphical)
        {
            var ocrOptions = subtitleOptions.SubtitleOptionsOcr;
            // All three conditions must hold. Because of short-circuiting, CheckCanConvertViaOcr
            // runs, and model is assigned, only when OCR is enabled and the resolved manager is
            // the concrete SubtitleOcrDataManager.
            if (ocrOptions.EnableOcrConversion
                && appHost.Resolve<ISubtitleOcrDataManager>() is SubtitleOcrDataManager ocr
                && ocr.CheckCanConvertViaOcr(subtitleStream, ocrOptions, out var model, log))
            {
                // FrameSize prefers the stream's own size and falls back to the video's size. It
                // is null when both are missing. After OCR the stream goes on to the text demands
                // below.
                list.Add(new OcrConversionDemand
                {
                    OcrModel = model,
                    OcrMode = ocrOptions.OcrMode,
                    FontSizeFactor = ocrOptions.FontSizeFactor,
                    SelectedOcrFeatures = ocrOptions.GetSelectedOcrFeatures().ToList(),
                    FrameSize = subtitleStream.FrameSize ?? videoStream?.VideoSize,
                });
            }
            else
            {
                // Graphical subtitles without OCR take none of the text processing.
                return list;
            }
        }
        else if (subtitleStream.SubtitleCodec == SubtitleMediaTypes.ass && outputIsText && !string.Equals(outputCodec, "ass", StringComparison.OrdinalIgnoreCase) && !subtitleOptions.AllowAssToText)
        {
            // This applies only to a non-graphical ASS source going to a known text codec other
            // than ass, such as srt. ASS-to-ASS keeps its styles. Animations are removed together
            // with the styles.
            list.Add(new StripStylesDemand { RemoveAnimations = true });
        }

        var content = subtitleOptions.SubtitleOptionsContent;
        // An enabled slot set to NoMod adds nothing. The second slot uses its own demand type,
        // TextModDemand2, which carries OptionsTextMod2.
        if (content.EnableTextMod1 && content.OptionsTextMod1.TextModMode != SubtitleTextModModes.NoMod)
        {
            list.Add(new TextModDemand { OptionsTextMod = content.OptionsTextMod1 });
        }

        if (content.EnableTextMod2 && content.OptionsTextMod2.TextModMode != SubtitleTextModModes.NoMod)
        {
            list.Add(new TextModDemand2 { OptionsTextMod = content.OptionsTextMod2 });
        }

        if (content.EnableCensoring)
        {
            // The configuration manager is resolved from the host on every call. The built-in list
            // path is always under ProgramDataPath.
            var wordList = Path.Combine(appHost.Resolve<IServerConfigurationManager>().ApplicationPaths.ProgramDataPath, BuiltInWordListFileName);
            list.Add(new CensorDemand { OptionsCensor = content.OptionsCensor, BuiltInWordListPath = wordList });
        }

        if (content.EnableSpeakerName)
        {
            // The speaker prefix is added last.
            list.Add(new ShowSpeakerDemand { SpeakerPrefixMode = content.SpeakerPrefixMode });
        }

        // For an OCR'd graphical stream, this list holds the OCR demand followed by any text
        // demands.
        return list;
    }
}
