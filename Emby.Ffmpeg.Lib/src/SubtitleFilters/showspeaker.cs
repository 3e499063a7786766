/*
 * Describes a filter keyed "showspeaker" that takes ASS subtitles on one input and writes ASS on
 * one output, prefixing speaker names in the layout the format option picks. The static
 * constructor builds the pins and a table of three option definitions. The instance constructor
 * then passes them to SubtitleFilterBase. Each property reads and writes Options under the
 * matching key.
 */
using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.SubtitleFilters
{
    [Serializable]
    public sealed class showspeaker : SubtitleFilterBase
    {
        #region enums

        /// <summary>
        /// Values 0 to 3 must match both the formats collection and the bounds 0 and 3 of the
        /// format definition. For example, colon (2) gives "Speaker: text".
        /// </summary>
        public enum formatEnum
        {
            [Description("[speaker] text")]
            square_brackets = 0,

            [Description("(speaker) text")]
            round_brackets = 1,

            [Description("Speaker: text")]
            colon = 2,

            [Description("Speaker text")]
            plain = 3,
        }

        #endregion enums

        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Filtering | AvOptionFlags.Subtitles;
        private const string ConstKey = "showspeaker";
        private const string ConstDescription = "Prepend speaker names to text subtitles (when available)";
        private static readonly InputPin[] ConstInputs;
        private static readonly OutputPin[] ConstOutputs;
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        public showspeaker()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; }

        /// <summary>
        /// Stored as an int and cast back without a range check, so an out-of-range stored value
        /// yields an unnamed formatEnum member.
        /// </summary>
        [Description("Speaker name formatting")]
        [DefaultValue(0)]
        public formatEnum? format { get => (formatEnum?)Options.Int["format"]; set => Options.Int["format"] = (int?)value; }

        /// <summary>
        /// The DefaultValue false matches the definition's false and "False" pair.
        /// </summary>
        [Description("Insert line break")]
        [DefaultValue(false)]
        public bool? line_break { get => Options.Bool["line_break"]; set => Options.Bool["line_break"] = value; }

        [Description("Ass type name or style code")]
        public string style { get => Options.String["style"]; set => Options.String["style"] = value; }

        static showspeaker()
        {
            // Both pins list only Ass, so the subtitle format is ASS on each side of the filter.
            ConstInputs = new InputPin[] { new SubtitleInputPin("default", 0, new[] { SubtitleFormats.Ass }) };
            ConstOutputs = new OutputPin[] { new SubtitleOutputPin("default", 0, new[] { SubtitleFormats.Ass }) };

            var optionDefinitions = new OptionDefCollection();

            var formats = new EnumValueCollection();
            formats.Add(0, "square_brackets", "[speaker] text", ConstFlags1);
            formats.Add(1, "round_brackets", "(speaker) text", ConstFlags1);
            formats.Add(2, "colon", "speaker: text", ConstFlags1);
            formats.Add(3, "plain", "speaker text", ConstFlags1);
            optionDefinitions.Add(new OptionDefEnum("format", "speaker name formatting", 0, ConstFlags1, 0, 3, null, formats));

            optionDefinitions.Add(new OptionDefBool("line_break", "insert line break", false, "False", ConstFlags1));
            // Registers null as the default style, consistent with the style property carrying no
            // DefaultValue attribute.
            optionDefinitions.Add(new OptionDefString("style", "ass type name or style code", null, ConstFlags1));
            OptionDefinitions = optionDefinitions;
        }
    }
}
