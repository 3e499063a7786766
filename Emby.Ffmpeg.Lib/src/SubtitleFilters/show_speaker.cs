/*
 * Describes a subtitle filter keyed "show_speaker" that puts speaker names in front of ASS
 * subtitle text, along with its three options. The constructor hands the fixed key, description,
 * pins, capability flags and the static OptionDefinitions to SubtitleFilterBase. The typed
 * properties read and write option values under the same string keys used in those definitions, so
 * renaming a key in one place means renaming it in the other.
 */
namespace Emby.Ffmpeg.Lib.SubtitleFilters
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features;
    using Emby.Ffmpeg.Model.Features.Filters;
    using Emby.Ffmpeg.Model.Features.Filters.Pins;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;
    using Emby.Media.Model.Enums;

    /// <summary>
    /// Prepend speaker names to text subtitles (when available).
    /// </summary>
    [Serializable]
    public sealed class show_speaker
        : SubtitleFilterBase
    {
        private const string ConstKey = @"show_speaker";
        private const string ConstDescription = @"Prepend speaker names to text subtitles (when available)";
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Subtitles | AvOptionFlags.Filtering;
        /// <summary>
        /// Both the input and the output pin are named "default" at index 0 and accept only the ASS
        /// subtitle format.
        /// </summary>
        private static readonly InputPin[] ConstInputs = new[] { new SubtitleInputPin(@"default", 0, new[] { SubtitleFormats.Ass }) };
        private static readonly OutputPin[] ConstOutputs = new[] { new SubtitleOutputPin(@"default", 0, new[] { SubtitleFormats.Ass }) };
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;
        /// <summary>
        /// This collection is static, so every instance shares it. "format" is limited to 0..3 and
        /// defaults to 0 (square_brackets). "line_break" defaults to false, with the text form
        /// "False". "style" has no default.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new()
        {
            new OptionDefEnum(@"format", @"speaker name formatting", 0, AvOptionFlags.Subtitles | AvOptionFlags.Filtering, 0, 3, null, new EnumValueCollection { { 0, @"square_brackets", @"[speaker] text", AvOptionFlags.Subtitles | AvOptionFlags.Filtering }, { 1, @"round_brackets", @"(speaker) text", AvOptionFlags.Subtitles | AvOptionFlags.Filtering }, { 2, @"colon", @"speaker: text", AvOptionFlags.Subtitles | AvOptionFlags.Filtering }, { 3, @"plain", @"speaker text", AvOptionFlags.Subtitles | AvOptionFlags.Filtering } }),
            new OptionDefBool(@"line_break", @"insert line break", false, @"False", AvOptionFlags.Subtitles | AvOptionFlags.Filtering),
            new OptionDefString(@"style", @"ass type name or style code", null, AvOptionFlags.Subtitles | AvOptionFlags.Filtering)
        };
    
        /// <summary>
        /// Every instance is built from the same constants: no slice threading, no timeline support
        /// and no runtime commands.
        /// </summary>
        public show_speaker()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// Gets or sets speaker name formatting.
        /// </summary>
        [Description("Speaker name formatting")]
        [DefaultValue(0)]
        public formatEnum? format
        {
            // The stored integer is cast straight to the enum, and a missing value stays null. For
            // example, a stored 2 reads back as colon, which the definitions describe as "speaker:
            // text".
            get => (formatEnum?)Options.Int[@"format"];

            // Assigning null stores a null integer rather than 0.
            set => Options.Int[@"format"] = (int?)value;
        }
    
        /// <summary>
        /// Gets or sets insert line break.
        /// </summary>
        [Description("Insert line break")]
        [DefaultValue(false)]
        public bool? line_break
        {
            // The value comes from the boolean option store, so null means the option is unset.
            get => Options.Bool[@"line_break"];

            set => Options.Bool[@"line_break"] = value;
        }
    
        /// <summary>
        /// Gets or sets ass type name or style code.
        /// </summary>
        [Description("Ass type name or style code")]
        public string style
        {
            // The value is returned as stored in the string option store. It defaults to null
            // because the definition gives no default.
            get => Options.String[@"style"];

            set => Options.String[@"style"] = value;
        }
    
        /// <summary>
        /// These numeric values must match the keys 0..3 in the "format" EnumValueCollection,
        /// because the property converts between them with a plain cast.
        /// </summary>
        public enum formatEnum
        {
            /// <summary>
            /// [speaker] text.
            /// </summary>
            [Description("[speaker] text")]
            square_brackets = 0,
            /// <summary>
            /// (speaker) text.
            /// </summary>
            [Description("(speaker) text")]
            round_brackets = 1,
            /// <summary>
            /// Speaker: text.
            /// </summary>
            [Description("Speaker: text")]
            colon = 2,
            /// <summary>
            /// Speaker text.
            /// </summary>
            [Description("Speaker text")]
            plain = 3,
        }

        }
}
