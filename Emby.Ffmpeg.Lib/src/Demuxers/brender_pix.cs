/*
 * Describes the demuxer registered as "brender_pix" ("BRender PIX image"), with no file extensions
 * and nine decoding options, each exposed as a nullable property. The constructor hands the key,
 * the description, the empty extension list and the static OptionDefinitions to DemuxerBase. Most
 * properties pass values straight to and from a typed store under this.Options, keyed by the
 * option name. The two enum options, pattern_type and ts_from_file, are held as integers in the
 * Int store and cast to and from the nested enums pattern_typeEnum and ts_from_fileEnum, so each
 * enum member's position has to match its number in the EnumValueCollection of the definition.
 */
namespace Emby.Ffmpeg.Lib.Demuxers
{
    using System;
    using System.ComponentModel;
    using System.Drawing;

    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;

    using Emby.Media.Model.Types;

    using static Emby.Ffmpeg.Model.Enums.AvOptionFlags;

    /// <summary>
    ///     <para>Details about the brender_pix demuxer.</para>
    /// </summary>
    [Serializable]
    public sealed class brender_pix : DemuxerBase
    {
        /// <summary>
        ///     <para>Flags for Demuxer_brender_pix</para>
        /// </summary>
        private const Model.Enums.AvOptionFlags ConstFlags1 = Decoding;

        /// <summary>
        ///     <para>The key for this item.</para>
        /// </summary>
        private const string ConstKey = "brender_pix";

        /// <summary>
        ///     <para>The description.</para>
        /// </summary>
        private const string ConstDescription = "BRender PIX image";

        /// <summary>
        ///     <para>Supported file extensions of this demuxer.</para>
        /// </summary>
        private static readonly string[] ConstExtensions = { };

        /// <summary>
        ///     <para>Initializes a new instance of the <see cref="brender_pix" /> class.</para>
        /// </summary>
        public brender_pix()
            : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        /// <summary>
        ///     <para>Gets the options definitions for this demuxer.</para>
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
                                                                       {
                                                                           new OptionDefEnum(
                                                                               "pattern_type",
                                                                               "set pattern type",
                                                                               4,
                                                                               ConstFlags1,
                                                                               0,
                                                                               int.MaxValue,
                                                                               null,
                                                                               new EnumValueCollection
                                                                               {
                                                                                   {
                                                                                       0,
                                                                                       "glob_sequence",
                                                                                       "select glob/sequence pattern type",
                                                                                       ConstFlags1
                                                                                   },
                                                                                   {
                                                                                       1,
                                                                                       "glob",
                                                                                       "select glob pattern type",
                                                                                       ConstFlags1
                                                                                   },
                                                                                   {
                                                                                       2,
                                                                                       "sequence",
                                                                                       "select sequence pattern type",
                                                                                       ConstFlags1
                                                                                   },
                                                                                   {
                                                                                       3,
                                                                                       "none",
                                                                                       "disable pattern matching",
                                                                                       ConstFlags1
                                                                                   }
                                                                               }),
                                                                           new OptionDefInt(
                                                                               "start_number",
                                                                               "set first number in the sequence",
                                                                               0,
                                                                               ConstFlags1,
                                                                               int.MinValue,
                                                                               int.MaxValue),
                                                                           new OptionDefInt(
                                                                               "start_number_range",
                                                                               "set range for looking at the first sequence number",
                                                                               5,
                                                                               ConstFlags1,
                                                                               1,
                                                                               int.MaxValue),
                                                                           new OptionDefEnum(
                                                                               "ts_from_file",
                                                                               "set frame timestamp from file's one",
                                                                               0,
                                                                               ConstFlags1,
                                                                               0,
                                                                               2,
                                                                               null,
                                                                               new EnumValueCollection
                                                                               {
                                                                                   { 0, "none", "none", ConstFlags1 },
                                                                                   {
                                                                                       1,
                                                                                       "sec",
                                                                                       "second precision",
                                                                                       ConstFlags1
                                                                                   },
                                                                                   {
                                                                                       2,
                                                                                       "ns",
                                                                                       "nano second precision",
                                                                                       ConstFlags1
                                                                                   }
                                                                               }),
                                                                           new OptionDefBool(
                                                                               "export_path_metadata",
                                                                               "enable metadata containing input path information",
                                                                               false,
                                                                               "False",
                                                                               ConstFlags1),
                                                                           new OptionDefVideoRate(
                                                                               "framerate",
                                                                               "set the video framerate",
                                                                               null,
                                                                               ConstFlags1),
                                                                           new OptionDefString(
                                                                               "pixel_format",
                                                                               "set video pixel format",
                                                                               null,
                                                                               ConstFlags1),
                                                                           new OptionDefImageSize(
                                                                               "video_size",
                                                                               "set video size",
                                                                               null,
                                                                               ConstFlags1),
                                                                           new OptionDefBool(
                                                                               "loop",
                                                                               "force loop over input file sequence",
                                                                               false,
                                                                               "False",
                                                                               ConstFlags1)
                                                                       };

        /// <summary>
        ///     <para>Gets or sets the value of option pattern_type</para>
        ///     <para>Set pattern type</para>
        /// </summary>
        [Description("Set pattern type")]
        [DefaultValue(4)]
        public pattern_typeEnum? pattern_type
        {
            // No enum value is stored as such: the getter reads the integer held under
            // "pattern_type" in the Int store and casts it, so the Int store is the only place
            // this choice is kept.
            get
            {
                // The cast maps by number, following member order: 0 is glob_sequence, 1 glob, 2
                // sequence, 3 none. C# lets any int be cast to an enum, so the declared default 4,
                // which names no member, comes back as an unnamed pattern_typeEnum value instead
                // of throwing; a null int? stays null.
                return (pattern_typeEnum?)this.Options.Int["pattern_type"];
            }

            // Setting the property writes an integer, not the enum, so other code that reads the
            // Int store directly sees the same number.
            set
            { 
                // The (int?) cast turns glob into 1 and null into null; reordering or inserting
                // enum members would change the numbers written here and break their match with
                // the EnumValueCollection entries.
                this.Options.Int["pattern_type"] = (int?)value;
            }
        }

        /// <summary>
        ///     <para>Gets or sets the value of option start_number</para>
        ///     <para>Set first number in the sequence</para>
        /// </summary>
        [Description("Set first number in the sequence")]
        [DefaultValue(0)]
        public int? start_number
        {
            // The definition allows the whole int range, int.MinValue to int.MaxValue, with
            // default 0, so negative first numbers such as -5 are within the declared range.
            get
            {
                // Reads the Int entry under "start_number" as is; no default is filled in here.
                return this.Options.Int["start_number"];
            }

            // The setter forwards the value unchanged; assigning 1 stores 1 under "start_number".
            set
            { 
                this.Options.Int["start_number"] = value;
            }
        }

        /// <summary>
        ///     <para>Gets or sets the value of option start_number_range</para>
        ///     <para>Set range for looking at the first sequence number</para>
        /// </summary>
        [Description("Set range for looking at the first sequence number")]
        [DefaultValue(5)]
        public int? start_number_range
        {
            // The definition gives this option a range of 1 to int.MaxValue with default 5, so its
            // lowest declared value is 1, not 0 like start_number.
            get
            {
                // Shares the Int store with start_number and pattern_type; only the distinct key
                // keeps the three values apart.
                return this.Options.Int["start_number_range"];
            }

            // No range check happens here: a value of 0, below the declared minimum of 1, is
            // written to the store as given.
            set
            { 
                // The key "start_number_range" has to match the OptionDefInt name for the property
                // and definition to refer to the same option.
                this.Options.Int["start_number_range"] = value;
            }
        }

        /// <summary>
        ///     <para>Gets or sets the value of option ts_from_file</para>
        ///     <para>Set frame timestamp from file's one</para>
        /// </summary>
        [Description("Set frame timestamp from file's one")]
        [DefaultValue(0)]
        public ts_from_fileEnum? ts_from_file
        {
            // Like pattern_type, this option is kept as an integer in the Int store; its declared
            // range 0 to 2 covers exactly the three ts_from_fileEnum members.
            get
            {
                // The cast gives 0 as none, 1 as sec and 2 as ns, by member position; the declared
                // default 0 therefore reads back as none, and a null int? as null.
                return (ts_from_fileEnum?)this.Options.Int["ts_from_file"];
            }

            // The setter mirrors the getter's mapping, so a value set here reads back as the same
            // member.
            set
            { 
                // Assigning ts_from_fileEnum.ns stores 2 and ts_from_fileEnum.sec stores 1; null
                // is stored as null.
                this.Options.Int["ts_from_file"] = (int?)value;
            }
        }

        /// <summary>
        ///     <para>Gets or sets the value of option export_path_metadata</para>
        ///     <para>Enable metadata containing input path information</para>
        /// </summary>
        [Description("Enable metadata containing input path information")]
        [DefaultValue(false)]
        public bool? export_path_metadata
        {
            // Read from the Bool store; the definition declares false as default, with "False" as
            // its text form.
            get
            {
                return this.Options.Bool["export_path_metadata"];
            }

            // True, false or null is written under "export_path_metadata" exactly as assigned.
            set
            { 
                this.Options.Bool["export_path_metadata"] = value;
            }
        }

        /// <summary>
        ///     <para>Gets or sets the value of option framerate</para>
        ///     <para>Set the video framerate</para>
        /// </summary>
        [Description("Set the video framerate")]
        [DefaultValue(null)]
        public Rational? framerate
        {
            // Frame rate lives in the VideoRate store as a Rational?, separate from the Int store
            // used by the numeric options; its declared default is null.
            get
            {
                return this.Options.VideoRate["framerate"];
            }

            // The Rational is forwarded as given, with no validation in this setter.
            set
            { 
                this.Options.VideoRate["framerate"] = value;
            }
        }

        /// <summary>
        ///     <para>Gets or sets the value of option pixel_format</para>
        ///     <para>Set video pixel format</para>
        /// </summary>
        [Description("Set video pixel format")]
        public string pixel_format
        {
            // Pixel format is plain text in the String store; no check against known formats
            // happens here.
            get
            {
                return this.Options.String["pixel_format"];
            }

            // Null or an empty string is stored as given under "pixel_format".
            set
            { 
                this.Options.String["pixel_format"] = value;
            }
        }

        /// <summary>
        ///     <para>Gets or sets the value of option video_size</para>
        ///     <para>Set video size</para>
        /// </summary>
        [Description("Set video size")]
        public Size? video_size
        {
            // The size is a System.Drawing.Size?, so a 640 by 480 image reads back as Width 640
            // and Height 480.
            get
            {
                return this.Options.ImageSize["video_size"];
            }

            // Writes the Size to the ImageSize store unchanged; null passes through as null.
            set
            { 
                this.Options.ImageSize["video_size"] = value;
            }
        }

        /// <summary>
        ///     <para>Gets or sets the value of option loop</para>
        ///     <para>Force loop over input file sequence</para>
        /// </summary>
        [Description("Force loop over input file sequence")]
        [DefaultValue(false)]
        public bool? loop
        {
            // Looping is read from the Bool store, whose declared default for this option is
            // false.
            get
            {
                return this.Options.Bool["loop"];
            }

            // The assigned true, false or null goes to the store under "loop" without change.
            set
            { 
                this.Options.Bool["loop"] = value;
            }
        }

        /// <summary>
        ///     <para>The enumeration for the available enumeration values of the pattern_type option.</para>
        /// </summary>
        public enum pattern_typeEnum
        {
            /// <summary>
            ///     <para>Select glob/sequence pattern type</para>
            /// </summary>
            [Description("Select glob/sequence pattern type")]
            glob_sequence,

            /// <summary>
            ///     <para>Select glob pattern type</para>
            /// </summary>
            [Description("Select glob pattern type")]
            glob,

            /// <summary>
            ///     <para>Select sequence pattern type</para>
            /// </summary>
            [Description("Select sequence pattern type")]
            sequence,

            /// <summary>
            ///     <para>Disable pattern matching</para>
            /// </summary>
            [Description("Disable pattern matching")]
            none
        }

        /// <summary>
        ///     <para>The enumeration for the available enumeration values of the ts_from_file option.</para>
        /// </summary>
        public enum ts_from_fileEnum
        {
            /// <summary>
            ///     <para>None</para>
            /// </summary>
            [Description("None")]
            none,

            /// <summary>
            ///     <para>Second precision</para>
            /// </summary>
            [Description("Second precision")]
            sec,

            /// <summary>
            ///     <para>Nano second precision</para>
            /// </summary>
            [Description("Nano second precision")]
            ns
        }
    }
}
