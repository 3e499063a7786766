/*
 * Collects codec-validation messages as a list of leveled entries and sends most of them on to the
 * logger as well. It also keeps the selected codecs and the configured hardware decoders and
 * encoders so they can be rendered as a text report. Each entry method formats its message with
 * the invariant culture before appending it. AddWarning logs at warning level, AddNoMatch at info,
 * AddDebug only stores, and the rest log at debug with a prefix. While IsLocked is set, Clear,
 * AddSelectedCodec and entry additions do nothing, but the logger still receives messages and the
 * hardware lists and subtitle pipelines still change.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Text;
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.Common.Helpers;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Codecs.Construction;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.Session.Transcoding;

namespace Emby.Server.MediaEncoding.Codecs.Common.Validation;

public sealed class ValidationLog : List<ValidationInfo>
{
    private readonly ILogger logger;
    /// <summary>
    /// Keyed by codec Id, so each Id appears once in the Selected Codecs report.
    /// </summary>
    private readonly Dictionary<string, CodecBase> selectedCodecs = new();
    private readonly List<ConfiguredVideoEncoder> hardwareEncoders = new();
    private readonly List<ConfiguredVideoDecoder> hardwareDecoders = new();
    /// <summary>
    /// Gains one entry per AddSubtitlePipelineInfo call and is emptied only by an unlocked Clear.
    /// </summary>
    private readonly List<VideoPipelineInfo> subtitlePipelineInfos;

    public ValidationLog(ILogger logger)
    {
        this.logger = logger;
        VideoPipelineInfo = new VideoPipelineInfo();
        subtitlePipelineInfos = new List<VideoPipelineInfo>();
    }

    public VideoPipelineInfo VideoPipelineInfo { get; }

    /// <summary>
    /// AsReadOnly wraps the live list rather than copying it, so a collection read earlier still
    /// shows pipelines added later.
    /// </summary>
    public ReadOnlyCollection<VideoPipelineInfo> SubtitlePipelineInfos
    {
        get { return subtitlePipelineInfos.AsReadOnly(); }
    }

    /// <summary>
    /// The new info is registered before it is returned, so the caller fills it in place and the
    /// log sees those changes.
    /// </summary>
    public VideoPipelineInfo AddSubtitlePipelineInfo()
    {
        VideoPipelineInfo result = new();
        subtitlePipelineInfos.Add(result);
        return result;
    }

    public bool IsLocked { get; set; }

    /// <summary>
    /// This hides List.Clear instead of overriding it, so the lock check runs only when the call is
    /// made through a ValidationLog reference.
    /// </summary>
    public void Clear()
    {
        if (IsLocked)
        {
            return;
        }

        base.Clear();
        selectedCodecs.Clear();
        hardwareEncoders.Clear();
        hardwareDecoders.Clear();
        VideoPipelineInfo.Clear();
        subtitlePipelineInfos.Clear();
    }

    public void AddSelectedCodec(CodecBase codec)
    {
        if (IsLocked)
        {
            return;
        }

        // On a duplicate Id the first codec is kept and later ones are ignored.
        if (!selectedCodecs.ContainsKey(codec.Id))
        {
            selectedCodecs.Add(codec.Id, codec);
        }
    }

    /// <summary>
    /// Replaces the previous set instead of appending to it, and ignores IsLocked.
    /// </summary>
    public void AddHardwareEncoders(IList<ConfiguredVideoEncoder> videoEncoders)
    {
        hardwareEncoders.Clear();
        hardwareEncoders.AddRange(videoEncoders);
    }

    public void AddHardwareDecoders(IList<ConfiguredVideoDecoder> videoDecoders)
    {
        hardwareDecoders.Clear();
        hardwareDecoders.AddRange(videoDecoders);
    }

    /// <summary>
    /// Stored only and never sent to the logger; ToString also skips Debug entries, so they are
    /// kept in the list but not shown.
    /// </summary>
    public void AddDebug(string message, params object[] parameters)
    {
        AddEntry(ValidationLevels.Debug, message, parameters);
    }

    public void AddWarning(string message, params object[] parameters)
    {
        AddEntry(ValidationLevels.Warning, message, parameters);
        // The logger is called even when the log is locked, because only AddEntry checks IsLocked.
        logger.Warn(message, parameters);
    }

    public void StartSection(string message, params object[] parameters)
    {
        AddEntry(ValidationLevels.SectionStart, message, parameters);
        logger.Debug("CodecValidation: " + message, parameters);
    }

    public void AddInfo(string message, params object[] parameters)
    {
        AddEntry(ValidationLevels.Info, message, parameters);
        logger.Debug("CodecValidation: " + message, parameters);
    }

    public void AddLine(string message, params object[] parameters)
    {
        AddEntry(ValidationLevels.Empty, message, parameters);
        logger.Debug("CodecValidation: " + message, parameters);
    }

    public void AddNoMatch(string message, params object[] parameters)
    {
        AddEntry(ValidationLevels.NoMatch, message, parameters);
        logger.Info("CodecValidation: " + message, parameters);
    }

    /// <summary>
    /// The message is a composite format string, so literal braces must be doubled; a placeholder
    /// beyond the supplied parameters makes string.Format throw FormatException.
    /// </summary>
    private void AddEntry(ValidationLevels level, string message, params object[] parameters)
    {
        if (IsLocked)
        {
            return;
        }

        ValidationInfo validationInfo = new(level,
            string.Format(CultureInfo.InvariantCulture, message, parameters));
        Add(validationInfo);
    }

    public string GetCodecInfo()
    {
        StringBuilder sb = new();
        if (hardwareDecoders.Count > 0)
        {
            // The heading uses the media type of the first decoder only, on the basis that the
            // whole list shares it.
            VideoMediaTypes mediaType = hardwareDecoders.First().Codec.VideoMediaType;
            sb.AppendFormat(CultureInfo.InvariantCulture, ">>>>>>  Hardware Decoders for {0:G}\n", mediaType);

            foreach (ConfiguredVideoDecoder item in hardwareDecoders)
            {
                string enabledMarker = item.Configuration.IsEnabled ? "X" : " ";
                sb.AppendFormat(CultureInfo.InvariantCulture, "        [{0}] {1}\n", enabledMarker, item.Codec.Name);
            }

            sb.AppendLine();
        }

        if (hardwareEncoders.Count > 0)
        {
            VideoMediaTypes mediaType = hardwareEncoders.First().Codec.VideoMediaType;
            sb.AppendFormat(CultureInfo.InvariantCulture, ">>>>>>  Hardware Encoders for {0:G}\n", mediaType);

            foreach (ConfiguredVideoEncoder item in hardwareEncoders)
            {
                string enabledMarker = item.Configuration.IsEnabled ? "X" : " ";
                sb.AppendFormat(CultureInfo.InvariantCulture, "        [{0}] {1}\n", enabledMarker, item.Codec.Name);
            }

            sb.AppendLine();
        }

        if (selectedCodecs.Count > 0)
        {
            sb.AppendFormat(CultureInfo.InvariantCulture, ">>>>>>  Selected Codecs");

            // Sorts by the Direction enum's underlying value, highest first, so codecs of one
            // direction are listed together.
            foreach (CodecBase item in selectedCodecs.Values.OrderByDescending(e => e.Direction).ToList())
            {
                sb.AppendLine();
                // The direction is left-aligned in 8 columns, so names line up with the
                // eight-space indent passed to CreateCodecInfo.
                sb.AppendFormat(CultureInfo.InvariantCulture, "{0,-8}{1}\n", item.Direction, item.Name);
                if (item is VideoCodecBase vc)
                {
                    sb.AppendLine(CodecInfoCreator.CreateCodecInfo(vc, "        "));
                }
            }
        }

        return sb.ToString();
    }

    public override string ToString()
    {
        StringBuilder sb = new();
        foreach (ValidationInfo entry in this)
        {
            switch (entry.Level)
            {
                case ValidationLevels.Warning:
                    sb.AppendLine();
                    sb.AppendFormat(CultureInfo.InvariantCulture, "Warning: {0}\n", entry.Message);
                    break;
                case ValidationLevels.SectionStart:
                    sb.AppendLine();
                    sb.AppendFormat(CultureInfo.InvariantCulture, ">>>>>>  {0}\n", entry.Message);
                    break;
                case ValidationLevels.Info:
                case ValidationLevels.NoMatch:
                    // The level name is padded to 8 columns, for example "Info" followed by four
                    // spaces, matching the eight-space indent used for Empty lines.
                    sb.AppendFormat(CultureInfo.InvariantCulture, "{0,-8}{1}\n", entry.Level, entry.Message);
                    break;
                case ValidationLevels.Empty:
                    sb.AppendFormat(CultureInfo.InvariantCulture, "        {0}\n", entry.Message);
                    break;
                case ValidationLevels.Debug:
                    break;
            }
        }

        return sb.ToString();
    }
}
