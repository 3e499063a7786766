/*
 * Builds the subtitle part of an FFmpeg command from a list of demands. Input setup finds the
 * subtitle stream in the first input whose index matches the demanded stream. Output setup finds
 * the output subtitle stream fed by that input and assigns the configured encoder to it.
 * Processing reads the filter builder's current state. Bitmap subtitles get a subfeed filter when
 * no OCR is demanded, or one OCR filter per OCR demand. Text subtitles get style-stripping,
 * find/replace, censor and speaker filters, appended in demand order.
 */
using System;
using System.Globalization;
using System.Linq;
using Emby.Ffmpeg.Model;
using Emby.Ffmpeg.Model.Input;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Output;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Streams;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Configuration;
using Emby.Server.MediaEncoding.Configuration.Subtitles;
using Emby.Server.MediaEncoding.Configuration.Subtitles.Enums;
using Emby.Server.MediaEncoding.Configuration.Subtitles.OptionGroups;
using Emby.Server.MediaEncoding.Encoder.Demands.SubtitleProcessing;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Encoder.Demands;
using Emby.Server.MediaEncoding.Encoder.Pipelines.Subtitles.Filters;
using MediaBrowser.Controller;
using MediaBrowser.Controller.Configuration;
using MediaBrowser.Controller.MediaEncoding;
using Emby.Ffmpeg.Lib.SubtitleFilters;

namespace Emby.Server.MediaEncoding.Encoder.Pipelines.Subtitles
{
    /// <summary>
    /// Provides subtitle pipeline initialization setup and construction using FFmpeg.
    /// </summary>
    public sealed class SubtitlePipelineBuilderDefault : SubtitlePipelineBuilderBase
    {
        /// <summary>
        /// Resolved once in the constructor and read only when building an OCR filter, to supply
        /// the OCR data path.
        /// </summary>
        private IServerConfigurationManager configurationManager;

        public SubtitlePipelineBuilderDefault(IServerApplicationHost applicationHost, IFfmpegManager ffmpegManager, ValidationLog log, EncodingDiagnosticOptions diagnosticOptions)
            : base(ffmpegManager, log, diagnosticOptions)
        {
            configurationManager = applicationHost.Resolve<IServerConfigurationManager>();
        }

        /// <inheritdoc/>
        public override InputStreamSubtitle SetupSubtitleInputCodec(DemandsList demands, FfmpegCommand command, ConfiguredSubtitleDecoder subtitleDecoder)
        {
            // The cast assumes the demanded stream is a SubtitleStream; any other stream type
            // makes it throw InvalidCastException before the lookup.
            var subtitleStream = (SubtitleStream)demands.Stream;
            var subtitleIndex = subtitleStream.Index;
            var input0SubtitleStreams = command.Input0.SubtitleStreams;

            // Only the subtitle streams of Input0 are searched, and they are matched on stream
            // index alone, so the first stream with that index wins.
            InputStreamSubtitle? inputStreamSubtitle = input0SubtitleStreams.FirstOrDefault(e => e.Stream.Index == subtitleIndex);

            if (inputStreamSubtitle is null)
            {
                // A missing stream is a hard failure rather than a null result, so callers can
                // rely on a non-null return.
                throw new ApplicationException(string.Format(CultureInfo.InvariantCulture, "Input stream (id {0}) not found.", subtitleStream.Index));
            }

            return inputStreamSubtitle;
        }

        /// <inheritdoc/>
        public override OutputStreamSubtitle SetupSubtitleOutputCodec(InputStreamSubtitle inputStream, FfmpegCommand command, ConfiguredSubtitleEncoder subtitleEncoder)
        {
            var outputFiles = command.Outputs;
            // Subtitle streams of every output are flattened in output order, and the first one
            // whose InputStream equals the given input stream is used.
            var outputStreamSubtitle = outputFiles.SelectMany(e => e.SubtitleStreams).FirstOrDefault(e => e.InputStream == inputStream);

            if (outputStreamSubtitle is null)
            {
                throw new ApplicationException(string.Format(CultureInfo.InvariantCulture, "Output stream (input stream id {0}) not found.", inputStream.Stream.Index));
            }

            // The found stream object is changed in place and returned, so the command itself now
            // carries the encoder.
            outputStreamSubtitle.Encoder = subtitleEncoder.Codec;

            return outputStreamSubtitle;
        }

        /// <inheritdoc/>
        public override void SetupSubtitleProcessing(DemandsList demands, FfmpegCommand command, SubtitleFilterBuilder filterBuilder)
        {
            // A null or empty demand list appends no filters at all.
            if (demands is null || demands.Count == 0)
            {
                return;
            }

            // filtergraph processing for graphic subtitles (bitmap).
            if (filterBuilder.CurrentState is SubtitleProcessingState { SubtitleType: SubtitleFormats.Bitmap })
            {
                SetupBitmapSubtitleProcessing(demands, filterBuilder);
            }

            // filtergraph processing for text subtitles.
            if (filterBuilder.CurrentState is SubtitleProcessingState { SubtitleType: SubtitleFormats.Text })
            {
                // CurrentState is read again after the bitmap setup, so if appending the OCR
                // filter changes the state to text, the text filters are also appended after it in
                // the same chain.
                SetupTextSubtitleProcessing(demands, filterBuilder);
            }

        }

        /// <summary>
        /// Each demand yields at most one filter because of the continue after each match; demands
        /// of any other type are skipped, and filters follow the order of demands.Values.
        /// </summary>
        private void SetupTextSubtitleProcessing(DemandsList demands, SubtitleFilterBuilder filterBuilder)
        {

            // FFmpeg stripstyles - "ass to text" conversions
            // FFmpeg textmod - Modify txt subtitle content by find/replace replace. similar to "sed"
            // FFmpeg censor - filter censors profanity from text subtitles by finding and replacing with "(censored)"
            // FFmpeg details on these conversions: https://ffmpeg.org/ffmpeg-filters.html#toc-Examples-158

            foreach (var demand in demands.Values)
            {
                if (demand is StripStylesDemand stripStylesDemand)
                {
                    var stripStyles = new stripstyles
                    {
                        remove_animated = stripStylesDemand.RemoveAnimations
                    };

                    filterBuilder.Append(stripStyles);
                    continue;
                }

                if (demand is TextModDemand textModDemand)
                {
                    var option = textModDemand.OptionsTextMod;
                    // The mode is always set, even when the switch below matches no case; in that
                    // case the filter is appended with no find or replace values.
                    var textMod = new textmod { mode = option.TextModMode.ToffEnum() };

                    // Only use an operation param that has text to replace..
                    switch (option.TextModMode)
                    {
                        // The Replace modes set both find and replace, while the Remove modes set
                        // only find and leave replace unset.
                        case SubtitleTextModModes.ReplaceChars:
                            textMod.find = option.ReplaceChars;
                            textMod.replace = option.ReplacementChars;
                            break;
                        case SubtitleTextModModes.RemoveChars:
                            textMod.find = option.RemoveChars;
                            break;
                        case SubtitleTextModModes.ReplaceWords:
                            textMod.find = option.ReplaceWords;
                            textMod.replace = option.ReplacementWords;
                            break;
                        case SubtitleTextModModes.RemoveWords:
                            textMod.find = option.RemoveWords;
                            break;
                    }

                    filterBuilder.Append(textMod);
                    continue;
                }

                if (demand is CensorDemand censorDemand)
                {
                    var option = censorDemand.OptionsCensor;
                    var censor = new censor();

                    censor.mode = option.CensorMode.ToffEnum();

                    // Only use a word file/word list that has valid contents.
                    switch (option.CensorSource)
                    {
                        case SubtitleCensorSources.BuiltIn:
                            // The built-in list path comes from the demand itself, not from the
                            // censor options.
                            censor.words_file = censorDemand.BuiltInWordListPath;
                            break;

                        case SubtitleCensorSources.LoadFile:
                            censor.words_file = option.CensorFile;
                            break;

                        case SubtitleCensorSources.CustomWords:
                            censor.words = option.CensorWords;
                            break;

                        // Any unrecognized source throws, which aborts the whole text processing
                        // setup rather than appending a censor filter with no word source.
                        default:
                            // Should never get here.
                            throw new ArgumentOutOfRangeException();
                    }

                    filterBuilder.Append(censor);
                    continue;
                }

                if (demand is ShowSpeakerDemand showSpeakerDemand)
                {
                    var showSpeaker = new showspeaker();
                    // Only the prefix format is carried over from the demand; no other showspeaker
                    // setting is set here.
                    showSpeaker.format = showSpeakerDemand.SpeakerPrefixMode.ToffEnum();

                    filterBuilder.Append(showSpeaker);
                    continue;
                }
            }

        }

        /// <summary>
        /// Only OCR demands add filters in the loop below, so without one the chain holds just the
        /// subfeed filter.
        /// </summary>
        private void SetupBitmapSubtitleProcessing(DemandsList demands, SubtitleFilterBuilder filterBuilder)
        {

            // Put a subfeed filter at the beginning of the subtitle processing chain.

            if (!demands.Contains<OcrConversionDemand>())
            {
                // just place on bitmap conversion, not OCR.
                var subfeed = new subfeed();
                // Added only when no OCR demand exists.
                filterBuilder.Append(subfeed);
            }

            foreach (var demand in demands.Values)
            {
                if (demand is OcrConversionDemand ocrDemand)
                {
                    var ocrFilter = new graphicsub2text();
                    // Lstm maps to the combined mode, and every other OCR mode falls back to plain
                    // tesseract.
                    ocrFilter.ocr_mode = ocrDemand.OcrMode == SubtitleOcrModes.Lstm ? graphicsub2text.ocr_modeEnum.both : graphicsub2text.ocr_modeEnum.tesseract;

                    ocrFilter.language = ocrDemand.OcrModel.Code;
                    ocrFilter.tessdata_path = configurationManager.ApplicationPaths.OcrDataPath;

                    // FontSizeFactor is a percentage, and 100 keeps the filter's default; dividing
                    // by 100d avoids integer division, so 150 gives 1.5 and 75 gives 0.75 rather
                    // than 0.
                    if (ocrDemand.FontSizeFactor != 100)
                    {
                        ocrFilter.font_size_factor = ocrDemand.FontSizeFactor / 100d;
                    }

                    // Feature names are lowercased so they can be joined directly into the
                    // filter's recognize flag value.
                    var ocrOpts = ocrDemand.SelectedOcrFeatures.Select(e => e.ToString().ToLowerInvariant()).ToList();
                    // This list is used only for its count, as the number of features the filter
                    // knows.
                    var onlyFeatures = Enum.GetValues(typeof(graphicsub2text.recognizeEnum)).Cast<graphicsub2text.recognizeEnum>().Select(e => e.ToString().ToLowerInvariant()).ToList();

                    // only add flags if not all of the options are selected, because the default includes all options.
                    if (ocrOpts.Count != onlyFeatures.Count)
                    {
                        // Only the counts are compared. For example, two features selected out of
                        // a larger set gives their two names joined by '+', and zero selected
                        // gives "none". When the counts are equal, the flag is left unset.
                        if (ocrOpts.Count > 0)
                        {
                            ocrFilter.Options.Flags["recognize"] = string.Join("+", ocrOpts);
                        }
                        else
                        {
                            // no feature selected.
                            ocrFilter.Options.Flags["recognize"] = "none";
                        }
                    }


                    // delay when there is no duration, unless the subtitles are burned in downstream.
                    ocrFilter.delay_when_no_duration = !ocrDemand.WillBurnInDownstream;

                    // Use the subtitle stream's frame size as the canvas size, else the frame size of the demand.
                    if (filterBuilder.ChainInput is InputStreamSubtitle inputStreamSubtitle)
                    {
                        // The canvas size goes onto the input stream's options, not onto the OCR
                        // filter. The stream's own frame size takes precedence, and if neither
                        // size is known, no canvas size is set. This happens only when the chain
                        // input is an input subtitle stream.
                        if (inputStreamSubtitle.Stream.FrameSize.HasValue)
                        {
                            inputStreamSubtitle.Options.canvas_size = inputStreamSubtitle.Stream.FrameSize.ToString();
                        }
                        else if (ocrDemand.FrameSize.HasValue)
                        {
                            inputStreamSubtitle.Options.canvas_size = ocrDemand.FrameSize.ToString();
                        }
                    }

                    // Appended after the canvas size is set, once for each OCR demand found in the
                    // loop.
                    filterBuilder.Append(ocrFilter);
                }
            }
        }

    }
}
