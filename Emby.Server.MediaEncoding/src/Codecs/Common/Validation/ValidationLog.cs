using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Text;
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.Common.Helpers;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using MediaBrowser.Model.Configuration;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.Session.Transcoding;

namespace Emby.Server.MediaEncoding.Codecs.Common.Validation
{
    /// <summary>
    /// Defines the <see cref="ValidationLog" />
    /// </summary>
    public sealed class ValidationLog : List<ValidationInfo>
    {
        /// <summary>
        /// Defines the logger
        /// </summary>
        private readonly ILogger logger;

        /// <summary>
        /// Defines the selectedCodecs
        /// </summary>
        private readonly Dictionary<string, CodecBase> selectedCodecs = [];

        /// <summary>
        /// Defines the hardwareEncoders
        /// </summary>
        private readonly List<ConfiguredVideoEncoder> hardwareEncoders = [];

        /// <summary>
        /// Defines the hardwareDecoders
        /// </summary>
        private readonly List<ConfiguredVideoDecoder> hardwareDecoders = [];

        /// <summary>
        /// Defines the subtitlePipelineInfos
        /// </summary>
        private readonly List<VideoPipelineInfo> subtitlePipelineInfos;

        /// <summary>
        /// Initializes a new instance of the <see cref="ValidationLog"/> class.
        /// </summary>
        /// <param name="logger">The logger<see cref="ILogger"/></param>
        public ValidationLog(ILogger logger)
        {
            // The logger receives messages even while IsLocked stops entries from being added, so
            // log output keeps flowing after the report is frozen.
            this.logger = logger;
            VideoPipelineInfo = new VideoPipelineInfo();
            subtitlePipelineInfos = [];
        }

        /// <summary>
        /// Defines the IsLocked
        /// </summary>
        public bool IsLocked { get; set; }

        /// <summary>
        /// Gets the VideoPipelineInfo
        /// </summary>
        public VideoPipelineInfo VideoPipelineInfo { get; }

        /// <summary>
        /// Gets the SubtitlePipelineInfos
        /// </summary>
        public ReadOnlyCollection<VideoPipelineInfo> SubtitlePipelineInfos
        {
            // AsReadOnly wraps the live list rather than copying it, so the returned view also
            // shows pipelines added later.
            get { return subtitlePipelineInfos.AsReadOnly(); }
        }

        /// <summary>
        /// The AddSubtitlePipelineInfo
        /// </summary>
        /// <returns>The <see cref="VideoPipelineInfo"/></returns>
        public VideoPipelineInfo AddSubtitlePipelineInfo()
        {
            // The new pipeline is added to the list before it is returned, so the caller fills in
            // an object the log already holds.
            var ret = new VideoPipelineInfo();
            subtitlePipelineInfos.Add(ret);
            return ret;
        }

        /// <summary>
        /// The Clear
        /// </summary>
        public new void Clear()
        {
            // This hides List.Clear with new, so a call made through a List<ValidationInfo> or
            // IList reference skips the lock and clears only the entries.
            if (!IsLocked)
            {
                base.Clear();
                selectedCodecs.Clear();
                hardwareEncoders.Clear();
                hardwareDecoders.Clear();
                VideoPipelineInfo.Clear();
                subtitlePipelineInfos.Clear();
            }
        }

        /// <summary>
        /// The AddSelectedCodec
        /// </summary>
        /// <param name="codec">The codec<see cref="CodecBase"/></param>
        public void AddSelectedCodec(CodecBase codec)
        {
            // The first codec registered under an Id is kept, and later codecs with the same Id
            // are ignored.
            if (!IsLocked && !selectedCodecs.ContainsKey(codec.Id))
            {
                selectedCodecs.Add(codec.Id, codec);
            }
        }

        /// <summary>
        /// The AddHardwareEncoders
        /// </summary>
        /// <param name="videoEncoders">The videoEncoders<see cref="IList{ConfiguredVideoEncoder}"/></param>
        public void AddHardwareEncoders(IList<ConfiguredVideoEncoder> videoEncoders)
        {
            // Unlike the entry and codec methods, this ignores IsLocked and always replaces the
            // whole list.
            hardwareEncoders.Clear();
            hardwareEncoders.AddRange(videoEncoders);
        }

        /// <summary>
        /// The AddHardwareDecoders
        /// </summary>
        /// <param name="videoDecoders">The videoDecoders<see cref="IList{ConfiguredVideoDecoder}"/></param>
        public void AddHardwareDecoders(IList<ConfiguredVideoDecoder> videoDecoders)
        {
            hardwareDecoders.Clear();
            hardwareDecoders.AddRange(videoDecoders);
        }

        /// <summary>
        /// The AddDebug
        /// </summary>
        /// <param name="message">The message<see cref="string"/></param>
        /// <param name="parameters">The parameters<see cref="object[]"/></param>
        public void AddDebug(string message, params object[] parameters)
        {
            AddEntry(ValidationLevels.Debug, message, parameters);
        }

        /// <summary>
        /// The AddWarning
        /// </summary>
        /// <param name="message">The message<see cref="string"/></param>
        /// <param name="parameters">The parameters<see cref="object[]"/></param>
        public void AddWarning(string message, params object[] parameters)
        {
            AddEntry(ValidationLevels.Warning, message, parameters);
            // Warnings go to the logger at Warn level and without the "CodecValidation: " prefix
            // that the other levels add.
            logger.Warn(message, parameters);
        }

        /// <summary>
        /// The StartSection
        /// </summary>
        /// <param name="message">The message<see cref="string"/></param>
        /// <param name="parameters">The parameters<see cref="object[]"/></param>
        public void StartSection(string message, params object[] parameters)
        {
            AddEntry(ValidationLevels.SectionStart, message, parameters);
            logger.Debug("CodecValidation: " + message, parameters);
        }

        /// <summary>
        /// The AddInfo
        /// </summary>
        /// <param name="message">The message<see cref="string"/></param>
        /// <param name="parameters">The parameters<see cref="object[]"/></param>
        public void AddInfo(string message, params object[] parameters)
        {
            AddEntry(ValidationLevels.Info, message, parameters);
            logger.Debug("CodecValidation: " + message, parameters);
        }

        /// <summary>
        /// The AddLine
        /// </summary>
        /// <param name="message">The message<see cref="string"/></param>
        /// <param name="parameters">The parameters<see cref="object[]"/></param>
        public void AddLine(string message, params object[] parameters)
        {
            AddEntry(ValidationLevels.Empty, message, parameters);
            logger.Debug("CodecValidation: " + message, parameters);
        }

        /// <summary>
        /// The AddNoMatch
        /// </summary>
        /// <param name="message">The message<see cref="string"/></param>
        /// <param name="parameters">The parameters<see cref="object[]"/></param>
        public void AddNoMatch(string message, params object[] parameters)
        {
            AddEntry(ValidationLevels.NoMatch, message, parameters);
            logger.Info("CodecValidation: " + message, parameters);
        }

        /// <summary>
        /// The AddEntry
        /// </summary>
        /// <param name="level">The level<see cref="ValidationLevels"/></param>
        /// <param name="message">The message<see cref="string"/></param>
        /// <param name="parameters">The parameters<see cref="object[]"/></param>
        private void AddEntry(ValidationLevels level, string message, params object[] parameters)
        {
            // While locked, nothing is added, but the logging in the calling method still runs.
            if (!IsLocked)
            {
                // The message is always treated as a composite format string, even with no
                // parameters, so literal braces must be doubled or string.Format throws
                // FormatException.
                var entry = new ValidationInfo(level, string.Format(CultureInfo.InvariantCulture, message, parameters));
                Add(entry);
            }
        }

        /// <summary>
        /// The GetCodecInfo
        /// </summary>
        /// <returns>The <see cref="string"/></returns>
        public string GetCodecInfo()
        {
            var sb = new StringBuilder();

            if (hardwareDecoders.Count > 0)
            {
                // The heading names the media type of the first decoder only, so all listed
                // decoders are assumed to share it.
                var mediaType = hardwareDecoders.First().Codec.VideoMediaType;
                _ = sb.AppendFormat(CultureInfo.InvariantCulture, ">>>>>>  Hardware Decoders for {0:G}\n", mediaType);

                foreach (var decoder in hardwareDecoders)
                {
                    // "[X]" marks a decoder that is enabled in its configuration, and "[ ]" one
                    // that is disabled.
                    var type = decoder.Configuration.IsEnabled ? "X" : " ";
                    _ = sb.AppendFormat(CultureInfo.InvariantCulture, "        [{0}] {1}\n", type, decoder.Codec.Name);
                }

                _ = sb.AppendLine();
            }

            if (hardwareEncoders.Count > 0)
            {
                var mediaType = hardwareEncoders.First().Codec.VideoMediaType;
                _ = sb.AppendFormat(CultureInfo.InvariantCulture, ">>>>>>  Hardware Encoders for {0:G}\n", mediaType);

                foreach (var encoder in hardwareEncoders)
                {
                    var type = encoder.Configuration.IsEnabled ? "X" : " ";
                    _ = sb.AppendFormat(CultureInfo.InvariantCulture, "        [{0}] {1}\n", type, encoder.Codec.Name);
                }

                _ = sb.AppendLine();
            }

            if (selectedCodecs.Count > 0)
            {
                // The heading has no line break of its own; the AppendLine before each codec
                // supplies it.
                _ = sb.AppendFormat(CultureInfo.InvariantCulture, ">>>>>>  Selected Codecs");
                // Codecs are grouped by Direction, with the highest enum value first.
                foreach (var codec in selectedCodecs.Values.OrderByDescending(e => e.Direction).ToList())
                {
                    _ = sb.AppendLine();
                    // The direction is padded to 8 characters, which matches the 8-space prefix
                    // passed for the detail lines below it.
                    _ = sb.AppendFormat(CultureInfo.InvariantCulture, "{0,-8}{1}\n", codec.Direction, codec.Name);
                    if (codec is VideoCodecs.VideoCodecBase video)
                    {
                        sb.AppendLine(CodecInfoCreator.CreateCodecInfo(video, "        "));
                    }
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();

            // Debug entries have no case in this switch, so they stay in the list but add no text.
            foreach (var t in this)
            {
                switch (t.Level)
                {
                    case ValidationLevels.Warning:
                        _ = sb.AppendLine();
                        _ = sb.AppendFormat(CultureInfo.InvariantCulture, "Warning: {0}\n", t.Message);
                        break;

                    case ValidationLevels.SectionStart:
                        _ = sb.AppendLine();
                        _ = sb.AppendFormat(CultureInfo.InvariantCulture, ">>>>>>  {0}\n", t.Message);
                        break;

                    case ValidationLevels.Info:
                    case ValidationLevels.NoMatch:
                        // The level name is padded to 8 characters, so "Info" becomes "Info    "
                        // and the messages line up with Empty lines.
                        _ = sb.AppendFormat(CultureInfo.InvariantCulture, "{0,-8}{1}\n", t.Level, t.Message);
                        break;

                    case ValidationLevels.Empty:
                        _ = sb.AppendFormat(CultureInfo.InvariantCulture, "        {0}\n", t.Message);
                        break;
                }
            }

            return sb.ToString();
        }
    }
}
