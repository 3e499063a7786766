using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Attributes;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.SubtitleFilters
{
    /// <summary>
    /// Filter 'stripstyles'
    /// Strip subtitle inline styles. This filter removes text styling and formatting, 
    /// such as color, bold, italic, etc., from subtitles, except for the kinds of tags selected to be kept.
    /// </summary>
    /// <remarks>
    /// Remove all inline styles from subtitles:
    /// 
    /// <code>
    /// ffmpeg -i input.mkv -vf "stripstyles" output.mkv
    /// </code>
    /// 
    /// Keep only basic font tags:
    /// 
    /// <code>
    /// ffmpeg -i input.mkv -vf "stripstyles=keep_flags=basic" output.mkv
    /// </code>
    /// 
    /// Keep specific color and position tags while removing animations:
    /// 
    /// <code>
    /// ffmpeg -i input.mkv -vf "stripstyles=keep_flags=color+pos:remove_animated=yes" output.mkv
    /// </code>
    /// 
    /// Keep only text content, remove all formatting:
    /// 
    /// <code>
    /// ffmpeg -i input.mkv -vf "stripstyles=keep_flags=text" output.mkv
    /// </code>
    /// 
    /// Remove specific styles while keeping others:
    /// 
    /// <code>
    /// ffmpeg -i input.mkv -vf "stripstyles=keep_flags=font_name+font_size:remove_animated=no" output.mkv
    /// </code>
    /// </remarks>
    [Serializable]
    public sealed class stripstyles : SubtitleFilterBase
    {
        #region Constants

        /// <summary>
        /// Every option and every keep_flags value below is declared with these flags, so a change
        /// here reaches all of them at once.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        /// <summary>
        /// Passed to the base as the filter key. It is the same name the filter strings in the
        /// remarks start with.
        /// </summary>
        private const string ConstKey = "stripstyles";
        private const string ConstDescription = "Strip subtitle inline styles";

        /// <summary>
        /// One input pin at index 0 that accepts only ASS. The output pin takes the same single
        /// format, so this filter edits ASS events without changing their format.
        /// </summary>
        private static readonly InputPin[] ConstInputs =
        [
            new SubtitleInputPin("default", 0, [SubtitleFormats.Ass])
        ];

        private static readonly OutputPin[] ConstOutputs =
        [
            new SubtitleOutputPin("default", 0, [SubtitleFormats.Ass])
        ];

        /// <summary>
        /// These three bools go to the base by position, side by side. A swapped pair would still
        /// compile, so keep the order the constructor uses.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        #endregion

        #region Constructors

        /// <summary>
        /// OptionDefinitions is a static auto-property initializer, so C# has filled it before any
        /// instance constructor runs. Every instance hands that one shared collection to the base.
        /// </summary>
        public stripstyles()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions) { }

        #endregion

        #region Static Properties

        /// <summary>
        /// The keep_flags value names are listed in the same order as the keep_flagsEnum bits, from
        /// basic at 1 &lt;&lt; 0 to unknown at 1 &lt;&lt; 28, 29 in all. The property converts
        /// between that enum and a flags string, so a name added or renamed here needs the matching
        /// enum member. In the same way, remove_animated has its default written three times:
        /// defaultValue, constDefaultValue and the [DefaultValue(true)] on the property. Those
        /// three must agree.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new()
        {
            new OptionDefFlags(
                key: "keep_flags",
                description: "flags to control which override codes to keep",
                defaultValue: null,
                flags: ConstFlags1,
                new FlagValueCollection()
                {
                    { "basic", "keep static style tags only", ConstFlags1 },
                    { "all_known", "keep all known tags", ConstFlags1 },
                    { "text", "keep text content", ConstFlags1 },
                    { "color", "keep color tags (\\c, \\<n>c)", ConstFlags1 },
                    { "alpha", "keep color alpha tags (\\alpha, \\<n>a)", ConstFlags1 },
                    { "font_name", "keep font name tags (\\fn)", ConstFlags1 },
                    { "font_size", "keep font size tags (\\fs)", ConstFlags1 },
                    { "font_scale", "keep font scale tags (\\fscx, \\fscy)", ConstFlags1 },
                    { "font_spacing", "keep font spacing tags (\\fsp)", ConstFlags1 },
                    { "font_charset", "keep font charset tags (\\fe)", ConstFlags1 },
                    { "font_bold", "keep font bold tags (\\b)", ConstFlags1 },
                    { "font_italic", "keep font italic tags (\\i)", ConstFlags1 },
                    { "font_underline", "keep font underline tags (\\u)", ConstFlags1 },
                    { "font_strikeout", "keep font strikeout tags (\\s)", ConstFlags1 },
                    { "text_border", "keep text border tags (\\bord)", ConstFlags1 },
                    { "text_shadow", "keep text shadow tags (\\shad)", ConstFlags1 },
                    { "text_rotate", "keep text rotate tags (\\fr)", ConstFlags1 },
                    { "text_blur", "keep text blur tags (\\blur, \\be)", ConstFlags1 },
                    { "text_wrap", "keep text wrap tags (\\q)", ConstFlags1 },
                    { "text_align", "keep text align tags (\\a, \\an)", ConstFlags1 },
                    { "reset_override", "keep override reset tags (\\r)", ConstFlags1 },
                    { "move", "keep move tags (\\move)", ConstFlags1 },
                    { "pos", "keep position tags (\\pos)", ConstFlags1 },
                    { "origin", "keep origin tags (\\org)", ConstFlags1 },
                    { "draw", "keep drawing tags (\\p)", ConstFlags1 },
                    { "animate", "keep animation tags (\\t)", ConstFlags1 },
                    { "fade", "keep fade tags (\\fad, \\fade)", ConstFlags1 },
                    { "clip", "keep clip tags (\\clip)", ConstFlags1 },
                    { "unknown", "keep unknown tags", ConstFlags1 },
                }),
        new OptionDefBool(
            key: "remove_animated",
            description: "remove animated text (default: yes)",
            defaultValue: true,
            defaultValueText: "True",
            flags: ConstFlags1),
        new OptionDefInt(
            key: "select_layer",
            description: "process a specific ass layer only",
            defaultValue:-1,
            flags: ConstFlags1,
            min: -1, 
            max: int.MaxValue),
        };

        #endregion

        #region Public Properties

        /// <summary>
        /// Flags to control which override codes to keep (+=basic, +=all_known, +=text, +=color, +=alpha, +=font_name, +=font_size, +=font_scale, +=font_spacing, +=font_charset, +=font_bold, +=font_italic, +=font_underline, +=font_strikeout, +=text_border, +=text_shadow, +=text_rotate, +=text_blur, +=text_wrap, +=text_align, +=reset_override, +=move, +=pos, +=origin, +=draw, +=animate, +=fade, +=clip, +=unknown)
        /// Key: keep_flags, Allowed Count: 29
        /// Flags: Video, Filtering
        /// </summary>
        [Description("Flags to control which override codes to keep")]
        [DefaultValue(null)]
        public keep_flagsEnum? keep_flags
        {
            // Worked value: the remarks' keep_flags=color+pos is color (1 << 3 = 8) | pos (1 << 22
            // = 4194304) = 4194312. The highest bit in use is 1 << 28, so the int-backed enum has
            // room up to 1 << 30 before the sign bit. none (0) and null are separate values of
            // this property.
            get => FlagsConverter.ParseAsFlags<keep_flagsEnum>(Options.Flags["keep_flags"]);
            // Null is handed to the converter like any other value. This setter makes no check of
            // its own.
            set => Options.Flags["keep_flags"] = FlagsConverter.ToFlagsString<keep_flagsEnum>(value);
        }

        /// <summary>
        /// Remove animated text (default: yes)
        /// Key: remove_animated, Default: True (True), Allowed Count: 2
        /// Flags: Video, Filtering
        /// </summary>
        [Description("Remove animated text (default: yes)")]
        [DefaultValue(true)]
        public bool? remove_animated
        {
            // The property is nullable, so unset stays distinct from an explicit false. The
            // declared default is true.
            get => Options.Bool["remove_animated"];
            set => Options.Bool["remove_animated"] = value;
        }

        /// <summary>
        /// Process a specific ass layer only
        /// Key: select_layer, Default: -1, Range: [-1..2147483647], Allowed Count: 1
        /// Flags: Video, Filtering
        /// </summary>
        [Description("Process a specific ass layer only")]
        [DefaultValue(-1)]
        public int? select_layer
        {
            // -1 is both the default and the lowest accepted value. Any non-negative int up to
            // int.MaxValue selects one layer number. The setter itself does not check the range.
            get => Options.Int["select_layer"];
            set => Options.Int["select_layer"] = value;
        }
        #endregion
		
        #region Enums

        /// <summary>
        /// Flags to control which override codes to keep (+=basic, +=all_known, +=text, +=color, +=alpha, +=font_name, +=font_size, +=font_scale, +=font_spacing, +=font_charset, +=font_bold, +=font_italic, +=font_underline, +=font_strikeout, +=text_border, +=text_shadow, +=text_rotate, +=text_blur, +=text_wrap, +=text_align, +=reset_override, +=move, +=pos, +=origin, +=draw, +=animate, +=fade, +=clip, +=unknown)
        /// Key: keep_flags, Allowed Count: 29
        /// Flags: Video, Filtering
        /// </summary>
        [Flags]
        public enum keep_flagsEnum
        {
            /// <summary>
            /// No flag is set
            /// </summary>
            [Description("No flag is set")]
            none = 0,

            /// <summary>
            /// Keep static style tags only
            /// </summary>
            [Description("Keep static style tags only")]
            basic = 1 << 0,

            /// <summary>
            /// Keep all known tags
            /// </summary>
            [Description("Keep all known tags")]
            all_known = 1 << 1,

            /// <summary>
            /// Keep text content
            /// </summary>
            [Description("Keep text content")]
            text = 1 << 2,

            /// <summary>
            /// Keep color tags (\c, \<n>c)
            /// </summary>
            [Description("Keep color tags (\\c, \\<n>c)")]
            color = 1 << 3,

            /// <summary>
            /// Keep color alpha tags (\alpha, \<n>a)
            /// </summary>
            [Description("Keep color alpha tags (\\alpha, \\<n>a)")]
            alpha = 1 << 4,

            /// <summary>
            /// Keep font name tags (\fn)
            /// </summary>
            [Description("Keep font name tags (\\fn)")]
            font_name = 1 << 5,

            /// <summary>
            /// Keep font size tags (\fs)
            /// </summary>
            [Description("Keep font size tags (\\fs)")]
            font_size = 1 << 6,

            /// <summary>
            /// Keep font scale tags (\fscx, \fscy)
            /// </summary>
            [Description("Keep font scale tags (\\fscx, \\fscy)")]
            font_scale = 1 << 7,

            /// <summary>
            /// Keep font spacing tags (\fsp)
            /// </summary>
            [Description("Keep font spacing tags (\\fsp)")]
            font_spacing = 1 << 8,

            /// <summary>
            /// Keep font charset tags (\fe)
            /// </summary>
            [Description("Keep font charset tags (\\fe)")]
            font_charset = 1 << 9,

            /// <summary>
            /// Keep font bold tags (\b)
            /// </summary>
            [Description("Keep font bold tags (\\b)")]
            font_bold = 1 << 10,

            /// <summary>
            /// Keep font italic tags (\i)
            /// </summary>
            [Description("Keep font italic tags (\\i)")]
            font_italic = 1 << 11,

            /// <summary>
            /// Keep font underline tags (\u)
            /// </summary>
            [Description("Keep font underline tags (\\u)")]
            font_underline = 1 << 12,

            /// <summary>
            /// Keep font strikeout tags (\s)
            /// </summary>
            [Description("Keep font strikeout tags (\\s)")]
            font_strikeout = 1 << 13,

            /// <summary>
            /// Keep text border tags (\bord)
            /// </summary>
            [Description("Keep text border tags (\\bord)")]
            text_border = 1 << 14,

            /// <summary>
            /// Keep text shadow tags (\shad)
            /// </summary>
            [Description("Keep text shadow tags (\\shad)")]
            text_shadow = 1 << 15,

            /// <summary>
            /// Keep text rotate tags (\fr)
            /// </summary>
            [Description("Keep text rotate tags (\\fr)")]
            text_rotate = 1 << 16,

            /// <summary>
            /// Keep text blur tags (\blur, \be)
            /// </summary>
            [Description("Keep text blur tags (\\blur, \\be)")]
            text_blur = 1 << 17,

            /// <summary>
            /// Keep text wrap tags (\q)
            /// </summary>
            [Description("Keep text wrap tags (\\q)")]
            text_wrap = 1 << 18,

            /// <summary>
            /// Keep text align tags (\a, \an)
            /// </summary>
            [Description("Keep text align tags (\\a, \\an)")]
            text_align = 1 << 19,

            /// <summary>
            /// Keep override reset tags (\r)
            /// </summary>
            [Description("Keep override reset tags (\\r)")]
            reset_override = 1 << 20,

            /// <summary>
            /// Keep move tags (\move)
            /// </summary>
            [Description("Keep move tags (\\move)")]
            move = 1 << 21,

            /// <summary>
            /// Keep position tags (\pos)
            /// </summary>
            [Description("Keep position tags (\\pos)")]
            pos = 1 << 22,

            /// <summary>
            /// Keep origin tags (\org)
            /// </summary>
            [Description("Keep origin tags (\\org)")]
            origin = 1 << 23,

            /// <summary>
            /// Keep drawing tags (\p)
            /// </summary>
            [Description("Keep drawing tags (\\p)")]
            draw = 1 << 24,

            /// <summary>
            /// Keep animation tags (\t)
            /// </summary>
            [Description("Keep animation tags (\\t)")]
            animate = 1 << 25,

            /// <summary>
            /// Keep fade tags (\fad, \fade)
            /// </summary>
            [Description("Keep fade tags (\\fad, \\fade)")]
            fade = 1 << 26,

            /// <summary>
            /// Keep clip tags (\clip)
            /// </summary>
            [Description("Keep clip tags (\\clip)")]
            clip = 1 << 27,

            /// <summary>
            /// Keep unknown tags
            /// </summary>
            [Description("Keep unknown tags")]
            unknown = 1 << 28,
        }

        #endregion
    }
}
