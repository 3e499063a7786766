/*
 * Exposes the drawtext video filter as a typed object over the inherited Options store. The
 * constructor passes the filter's key, description, pin arrays, three capability booleans and
 * OptionDefinitions to VideoFilterBase. After that, every property maps one key to one typed
 * indexer (String, Color, Bool, Int, Int64, Rational or Flags), so the indexer a property uses
 * decides how its value is stored. Two nested enums give names to an integer option and a bit-flag
 * option: expansion is cast to and from Int, while ft_load_flags is converted to and from a flags
 * string through FlagsConverter.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Indexers;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoFilters {

    [Serializable]
    public sealed class drawtext : VideoFilterBase {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        private const string ConstKey = "drawtext";

        private const string ConstDescription = "Draw text on top of video frames using libfreetype library";
        private static readonly InputPin[] ConstInputs = null;
        private static readonly OutputPin[] ConstOutputs = null;

        private const bool ConstSliceThreading = false;

        private const bool ConstTimeline = true;

        private const bool ConstCommands = false;

        /// <summary>
        /// Argument order must match VideoFilterBase's constructor, and OptionDefinitions is the
        /// static property below, read on every construction.
        /// </summary>
        public drawtext() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions) {}

        public static OptionDefCollection OptionDefinitions { get; }

        /// <summary>
        /// fontfile, text, textfile, fontsize, timecode and text_source carry no DefaultValue
        /// attribute, unlike the other options.
        /// </summary>
        [Description("Set font file")]
        public string fontfile { get => Options.String["fontfile"];set => Options.String["fontfile"] = value; }

        [Description("Set text")]
        public string text { get => Options.String["text"];set => Options.String["text"] = value; }

        [Description("Set text file")]
        public string textfile { get => Options.String["textfile"];set => Options.String["textfile"] = value; }

        /// <summary>
        /// This property is typed as string but stored through the Color indexer, not String.
        /// fontcolor_expr below is a separate plain-string key, and setting one does not touch the
        /// other.
        /// </summary>
        [Description("Set foreground color")]
        [DefaultValue(null)]
        public string fontcolor { get => Options.Color["fontcolor"];set => Options.Color["fontcolor"] = value; }

        [Description("Set foreground color expression")]
        [DefaultValue(null)]
        public string fontcolor_expr { get => Options.String["fontcolor_expr"];set => Options.String["fontcolor_expr"] = value; }

        [Description("Set box color")]
        [DefaultValue(null)]
        public string boxcolor { get => Options.Color["boxcolor"];set => Options.Color["boxcolor"] = value; }

        [Description("Set border color")]
        [DefaultValue(null)]
        public string bordercolor { get => Options.Color["bordercolor"];set => Options.Color["bordercolor"] = value; }

        [Description("Set shadow color")]
        [DefaultValue(null)]
        public string shadowcolor { get => Options.Color["shadowcolor"];set => Options.Color["shadowcolor"] = value; }

        [Description("Set box")]
        [DefaultValue(false)]
        public bool? box { get => Options.Bool["box"];set => Options.Bool["box"] = value; }

        /// <summary>
        /// Assigning null to these nullable ints hands null to the Int indexer, which is a
        /// different value from the 0 named in the attribute.
        /// </summary>
        [Description("Set box border width")]
        [DefaultValue(0)]
        public int? boxborderw { get => Options.Int["boxborderw"];set => Options.Int["boxborderw"] = value; }

        [Description("Set line spacing in pixels")]
        [DefaultValue(0)]
        public int? line_spacing { get => Options.Int["line_spacing"];set => Options.Int["line_spacing"] = value; }

        [Description("Set font size")]
        public string fontsize { get => Options.String["fontsize"];set => Options.String["fontsize"] = value; }

        [Description("Set x expression")]
        [DefaultValue(null)]
        public string x { get => Options.String["x"];set => Options.String["x"] = value; }

        [Description("Set y expression")]
        [DefaultValue(null)]
        public string y { get => Options.String["y"];set => Options.String["y"] = value; }

        [Description("Set shadow x offset")]
        [DefaultValue(0)]
        public int? shadowx { get => Options.Int["shadowx"];set => Options.Int["shadowx"] = value; }

        [Description("Set shadow y offset")]
        [DefaultValue(0)]
        public int? shadowy { get => Options.Int["shadowy"];set => Options.Int["shadowy"] = value; }

        [Description("Set border width")]
        [DefaultValue(0)]
        public int? borderw { get => Options.Int["borderw"];set => Options.Int["borderw"] = value; }

        [Description("Set tab size")]
        [DefaultValue(4)]
        public int? tabsize { get => Options.Int["tabsize"];set => Options.Int["tabsize"] = value; }

        /// <summary>
        /// This uses the Int64 indexer, and the attribute's default is long.MinValue, which an int
        /// could not hold.
        /// </summary>
        [Description("Set base time")]
        [DefaultValue(-9223372036854775808L)]
        public long? basetime { get => Options.Int64["basetime"];set => Options.Int64["basetime"] = value; }

        [Description("Font name")]
        [DefaultValue(null)]
        public string font { get => Options.String["font"];set => Options.String["font"] = value; }

        /// <summary>
        /// The getter casts the stored int? to the enum, so a stored 2 reads back as strftime, and
        /// an unnamed value such as 5 still casts without error. The setter turns null into a null
        /// int and otherwise stores the enum's numeric value; for example, normal becomes 1.
        /// </summary>
        [Description("Set the expansion mode")]
        [DefaultValue(1)]
        public drawtext.expansionEnum? expansion { get => (drawtext.expansionEnum?)Options.Int["expansion"];set => Options.Int["expansion"] = value == null ? (int?)null : (int?)value; }

        [Description("Set initial timecode")]
        public string timecode { get => Options.String["timecode"];set => Options.String["timecode"] = value; }

        [Description("Set 24 hours max (timecode only)")]
        [DefaultValue(false)]
        public bool? tc24hmax { get => Options.Bool["tc24hmax"];set => Options.Bool["tc24hmax"] = value; }

        /// <summary>
        /// timecode_rate, r and rate are three separate Rational keys, and a value set on one is
        /// not copied to the others by this class.
        /// </summary>
        [Description("Set rate (timecode only)")]
        [DefaultValue(0)]
        public Rational? timecode_rate { get => Options.Rational["timecode_rate"];set => Options.Rational["timecode_rate"] = value; }

        [Description("Set rate (timecode only)")]
        [DefaultValue(0)]
        public Rational? r { get => Options.Rational["r"];set => Options.Rational["r"] = value; }

        [Description("Set rate (timecode only)")]
        [DefaultValue(0)]
        public Rational? rate { get => Options.Rational["rate"];set => Options.Rational["rate"] = value; }

        [Description("Reload text file at specified frame interval")]
        [DefaultValue(0)]
        public int? reload { get => Options.Int["reload"];set => Options.Int["reload"] = value; }

        /// <summary>
        /// alpha is held through the String indexer, so any text is accepted here and nothing is
        /// checked or converted before it is stored.
        /// </summary>
        [Description("Apply alpha while rendering")]
        [DefaultValue(null)]
        public string alpha { get => Options.String["alpha"];set => Options.String["alpha"] = value; }

        [Description("Check and fix text coords to avoid clipping")]
        [DefaultValue(false)]
        public bool? fix_bounds { get => Options.Bool["fix_bounds"];set => Options.Bool["fix_bounds"] = value; }

        [Description("Start frame number for n/frame_num variable")]
        [DefaultValue(0)]
        public int? start_number { get => Options.Int["start_number"];set => Options.Int["start_number"] = value; }

        [Description("The source of text")]
        public string text_source { get => Options.String["text_source"];set => Options.String["text_source"] = value; }

        /// <summary>
        /// Conversion in both directions goes through FlagsConverter. The getter parses the Flags
        /// entry into ft_load_flagsEnum, and the setter stores whatever ToFlagsString returns for
        /// the value, null included.
        /// </summary>
        [Description("Set font loading flags for libfreetype")]
        [DefaultValue(null)]
        public drawtext.ft_load_flagsEnum? ft_load_flags { get => FlagsConverter.ParseAsFlags<ft_load_flagsEnum>(Options.Flags["ft_load_flags"]);set => Options.Flags["ft_load_flags"] = FlagsConverter.ToFlagsString(value);}
        /// <summary>
        /// The numeric values are what the expansion property writes to the Int indexer: none 0,
        /// normal 1, strftime 2.
        /// </summary>
        public enum expansionEnum {

            [Description("Set no expansion")]
            none = 0,

            [Description("Set normal expansion")]
            normal = 1,

            [Description("Set strftime expansion (deprecated)")]
            strftime = 2}

        /// <summary>
        /// Every member after none is a distinct power of two, so members combine with bitwise OR.
        /// For example, no_scale | no_hinting is 2 + 4 = 6, and none is 0, the empty set.
        /// </summary>
        [Flags]
        public enum ft_load_flagsEnum {
            [Description("No flag is set")]
            none = 0,

            [Description("The default value")]
            @default = 1,

            [Description("The no_scale value")]
            no_scale = 2,

            [Description("The no_hinting value")]
            no_hinting = 4,

            [Description("The render value")]
            render = 8,

            [Description("The no_bitmap value")]
            no_bitmap = 16,

            [Description("The vertical_layout value")]
            vertical_layout = 32,

            [Description("The force_autohint value")]
            force_autohint = 64,

            [Description("The crop_bitmap value")]
            crop_bitmap = 128,

            [Description("The pedantic value")]
            pedantic = 256,

            [Description("The ignore_global_advance_width value")]
            ignore_global_advance_width = 512,

            [Description("The no_recurse value")]
            no_recurse = 1024,

            [Description("The ignore_transform value")]
            ignore_transform = 2048,

            [Description("The monochrome value")]
            monochrome = 4096,

            [Description("The linear_design value")]
            linear_design = 8192,

            [Description("The no_autohint value")]
            no_autohint = 16384}
    }
}
