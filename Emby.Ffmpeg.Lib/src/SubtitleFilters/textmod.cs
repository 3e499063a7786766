/*
 * Declares a subtitle filter whose input and output are both ASS, with a mode option picking the
 * kind of text change. The constructor passes fixed pins, disabled threading, timeline and command
 * support, and the static option table to the filter base. The mode definition takes its numeric
 * default, bounds and value list from the nested modeEnum. find, replace, their file variants and
 * separator are plain strings. The typed properties read and write the inherited Options store
 * under the same keys as the table.
 */
using System;
using System.ComponentModel;
using System.Runtime;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using AvFlags=Emby.Ffmpeg.Model.Enums.AvOptionFlags;

namespace Emby.Ffmpeg.Lib.SubtitleFilters
{
    /// <summary>
    /// Everything declared in this class is constant or static. Per-instance state comes only
    /// through the base and its Options store.
    /// </summary>
    [Serializable]
    public sealed class textmod
        : SubtitleFilterBase
    {
        //: AV_OPT_FLAG_SUBTITLE_PARAM|AV_OPT_FLAG_FILTERING_PARAM
        //  https://ffmpeg.org/doxygen/trunk/avformat_8h.html#af3d6a8b0fbe79b370615ac1a740b4bdd
        private const AvOptionFlags ConstFlags1 =
            AvOptionFlags.Subtitles |
            AvOptionFlags.Filtering;

        private const String ConstKey =
            "textmod";

        private const String ConstDescription =
            "Modify subtitle text in several ways";

        /// <summary>
        /// Input and output both list only ASS, so this node declares no format change between
        /// them.
        /// </summary>
        private static readonly InputPin[] ConstInputs =
            {
                new SubtitleInputPin(
                    "default",
                    0,
                    new[]
                    {
                        SubtitleFormats.Ass
                    })
            };

        private static readonly OutputPin[] ConstOutputs =
            {
                new SubtitleOutputPin(
                    "default",
                    0,
                    new[]
                    {
                        SubtitleFormats.Ass
                    })
            };

        /// <summary>
        /// All three capabilities are off. They reach the base by named argument, so their order in
        /// the call does not matter.
        /// </summary>
        private const Boolean ConstSliceThreading =
            false;

        private const Boolean ConstTimeline =
            false;

        private const Boolean ConstCommands =
            false;

        /// <summary>
        /// Each instance gets identical fixed data and the same static option table.
        /// </summary>
        public textmod()
            : base(
                  key: ConstKey,
                  description: ConstDescription,
                  inputs: ConstInputs,
                  outputs: ConstOutputs,
                  timeline: ConstTimeline,
                  sliceThreading: ConstSliceThreading,
                  commands: ConstCommands,
                  optionDefinitions: OptionDefinitions)
        { }

        /// <summary>
        /// Created once for the type and passed to each instance. The mode default is leet (0) and
        /// its range is leet to remove_words, 0 to 6. A new mode added after remove_words also
        /// needs max raised, or its value 7 falls outside the range.
        /// </summary>
        public static OptionDefCollection OptionDefinitions
        {
            get;
        } = new OptionDefCollection
            {
                new OptionDefEnum(
                    "mode",
                    //# ReSharper disable once StringLiteralTypo
                    "set operation mode",
                    defaultValue: (Int32?)modeEnum.leet,
                    flags: ConstFlags1,
                    min: (Int32?)modeEnum.leet,
                    max: (Int32?)modeEnum.remove_words,
                    values: new EnumValueCollection
                        {
                            {
                                (Int32)modeEnum.leet,
                                "leet",
                                //# ReSharper disable once StringLiteralTypo
                                "convert text to 'leet speak'",
                                ConstFlags1
                            },
                            {
                                (Int32)modeEnum.to_upper,
                                "to_upper",
                                "change to upper case",
                                ConstFlags1
                            },
                            {
                                (Int32)modeEnum.to_lower,
                                "to_lower",
                                "change to lower case",
                                ConstFlags1
                            },
                            {
                                (Int32)modeEnum.replace_chars,
                                "replace_chars",
                                "replace characters",
                                ConstFlags1
                            },
                            {
                                (Int32)modeEnum.remove_chars,
                                "remove_chars",
                                "remove characters",
                                ConstFlags1
                            },
                            {
                                (Int32)modeEnum.replace_words,
                                "replace_words",
                                "replace words",
                                ConstFlags1
                            },
                            {
                                (Int32)modeEnum.remove_words,
                                "remove_words",
                                "remove words",
                                ConstFlags1
                            }
                        }
                ),

                new OptionDefString
                    (
                        "find",
                        "chars/words to find or remove",
                        null,
                        ConstFlags1),

                new OptionDefString
                    (
                        "find_file",
                        "load find param from file",
                        null,
                        ConstFlags1),

                new OptionDefString
                    (
                        "replace",
                        "chars/words to replace",
                        null,
                        ConstFlags1),

                new OptionDefString
                    (
                        "replace_file",
                        "load replace param from file",
                        null,
                        ConstFlags1),

                new OptionDefString
                    (
                        "separator",
                        "word separator",
                        null,
                        ConstFlags1)
            };

        #region Option Shortcuts

        #region mode

        /// <summary>
        /// The attribute stores the default as the Int32 value of leet, matching the table's
        /// defaultValue.
        /// </summary>
        [DefaultValue((Int32)modeEnum.leet)]
        [Description("Set operation mode")]
        public modeEnum? mode
        {
            // Stored as a nullable Int32 and cast back. C# enum casts do not validate, so an
            // integer outside 0 to 6 in the store comes back as an unnamed modeEnum value rather
            // than an error.
            get { return (modeEnum?)Options.Int[ "mode"]; }
            // ReSharper disable once InvalidCastExpressionReferenceType
            // ReSharper disable once InvalidCastExpressionValueType
            set { Options.Int[ "mode"] = (Int32?)value; }

        }

        #endregion

        #region find

        /// <summary>
        /// The table gives no default, and this class passes the string through without parsing.
        /// </summary>
        [Description("Chars/words to find or remove")]
        public String find
        {
            get { return Options.String[ "find"]; }
            set { Options.String[ "find"] = value; }
        }

        #endregion

        #region find_file

        /// <summary>
        /// Alternative to find that names a file. It is typed as a plain string, not a file path
        /// entry.
        /// </summary>
        [Description("Load find param from file")]
        public String find_file
        {
            get { return Options.String[ "find_file"]; }
            set { Options.String[ "find_file"] = value; }
        }

        #endregion

        #region replace

        /// <summary>
        /// No default in the table. This class does not relate its content to find.
        /// </summary>
        [Description("Chars/words to replace")]
        public String replace
        {
            get { return Options.String[ "replace"]; }
            set { Options.String[ "replace"] = value; }
        }

        #endregion

        #region replace_file

        /// <summary>
        /// File variant of replace, also stored as a plain string.
        /// </summary>
        [Description("Load replace param from file")]
        public String replace_file
        {
            get { return Options.String[ "replace_file"]; }
            set { Options.String[ "replace_file"] = value; }
        }

        #endregion

        #region separator

        /// <summary>
        /// The null DefaultValue attribute matches the table's null default.
        /// </summary>
        [DefaultValue(null)]
        [Description("Word separator")]
        public String separator
        {
            get { return Options.String[ "separator"]; }
            set { Options.String[ "separator"] = value; }
        }

        #endregion

        #endregion

        #region Nested type: modeEnum

        /// <summary>
        /// Values run consecutively from 0 and are the integers stored for mode. Each Description
        /// mirrors the text in the EnumValueCollection, so a renamed or renumbered member needs
        /// both places updated.
        /// </summary>
        public enum modeEnum
        {
            /// <summary>
            /// Value 0 is both the lowest allowed and the default mode.
            /// </summary>
            [Description("Convert text to 'leet speak'")]
            leet = 0x00000000,

            [Description("Change to upper case")]
            to_upper = 0x00000001,

            [Description("Change to lower case")]
            to_lower = 0x00000002,

            [Description("Replace characters")]
            replace_chars = 0x00000003,

            [Description("Remove characters")]
            remove_chars = 0x00000004,

            [Description("Replace words")]
            replace_words = 0x00000005,

            /// <summary>
            /// Highest value, used as the definition's max.
            /// </summary>
            [Description("Remove words")]
            remove_words = 0x00000006
        }

        #endregion
    }
}
