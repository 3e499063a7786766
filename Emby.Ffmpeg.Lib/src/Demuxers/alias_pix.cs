/*
 * Describes the Alias/Wavefront PIX image demuxer and its decoding options for image sequences.
 * The static constructor builds one shared option-definition collection, including two enum
 * options whose named values come from the nested enums. The instance constructor hands that
 * collection to DemuxerBase with the key, the description and an empty extension list. Each typed
 * property maps to one definition name and reads or writes the inherited Options store. The
 * enum-typed properties are converted to and from int on the way.
 */
using Emby.Ffmpeg.Lib.Demuxers;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using System;
using System.ComponentModel;
 using System.Drawing;
 
 
 
using static Emby.Ffmpeg.Lib.Demuxers.adx;
 using static Emby.Ffmpeg.Lib.Demuxers.aea;
 using static Emby.Ffmpeg.Lib.Demuxers.afc;
 using static Emby.Ffmpeg.Lib.Demuxers.aiff;
 using static Emby.Ffmpeg.Lib.Demuxers.aix;
 using static Emby.Ffmpeg.Lib.Demuxers.alaw;
 using static Emby.Ffmpeg.Lib.Demuxers.alp;
 using static Emby.Ffmpeg.Lib.Demuxers.amr;
 using static Emby.Ffmpeg.Lib.Demuxers.amrnb;
 using static Emby.Ffmpeg.Lib.Demuxers.amrwb;
 using static Emby.Ffmpeg.Lib.Demuxers.anm;
 using static Emby.Ffmpeg.Lib.Demuxers.apc;
 using static Emby.Ffmpeg.Lib.Demuxers.ape;
 using static Emby.Ffmpeg.Lib.Demuxers.apm;
namespace Emby.Ffmpeg.Lib.Demuxers
{
    /// <summary>
    /// <para>Alias/Wavefront PIX image</para>
    /// </summary>
 

    [Serializable]
    public sealed class alias_pix : DemuxerBase
    {
        #region Constructors
        private const string ConstKey = "alias_pix";
        private const string ConstDescription = "Alias/Wavefront PIX image";
        /// <summary>
        /// Every definition and every enum value in this class carries the Decoding flag.
        /// </summary>
        const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;
        /// <summary>
        /// The extension list is empty, so no file suffix is tied to this demuxer here.
        /// </summary>
        static readonly string[] ConstExtensions = new string[] {}; 
 
        public alias_pix()
            :base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
            
        }
        #endregion
        
        #region Options
        /// <summary>
        /// The runtime runs this once, before the first instance, so the collection is complete
        /// when the instance constructor reads it.
        /// </summary>
        static alias_pix()
        {
            var optionDefs = new OptionDefCollection();

            // Each entry pairs the integer of a pattern_typeEnum member with its option name and
            // help text. Those integers must stay in step with the nested enum declared below.
            var enums_pattern_type = new EnumValueCollection();
            enums_pattern_type.Add((int)pattern_typeEnum.glob_sequence, "glob_sequence", "select glob/sequence pattern type", ConstFlags1);
            enums_pattern_type.Add((int)pattern_typeEnum.glob, "glob", "select glob pattern type", ConstFlags1);
            enums_pattern_type.Add((int)pattern_typeEnum.sequence, "sequence", "select sequence pattern type", ConstFlags1);
            enums_pattern_type.Add((int)pattern_typeEnum.none, "none", "disable pattern matching", ConstFlags1);
            // The accepted range for pattern_type is 0 to int.MaxValue, and the names collected
            // above are attached to it.
            optionDefs.Add(new OptionDefEnum("pattern_type", "set pattern type", 4, ConstFlags1, 0, int.MaxValue, null, enums_pattern_type));
            
 
            // The start number accepts any int, including negatives, and defaults to 0.
            optionDefs.Add(new OptionDefInt("start_number", "set first number in the sequence", 0, ConstFlags1, int.MinValue, int.MaxValue));
            // The range must be at least 1 and defaults to 5.
            optionDefs.Add(new OptionDefInt("start_number_range", "set range for looking at the first sequence number", 5, ConstFlags1, 1, int.MaxValue));

            // These are the named values for ts_from_file, from none (0) through second (1) to
            // nanosecond precision (2).
            var enums_ts_from_file = new EnumValueCollection();
            enums_ts_from_file.Add((int)ts_from_fileEnum.none, "none", "none", ConstFlags1);
            enums_ts_from_file.Add((int)ts_from_fileEnum.sec, "sec", "second precision", ConstFlags1);
            enums_ts_from_file.Add((int)ts_from_fileEnum.ns, "ns", "nano second precision", ConstFlags1);
            // The range 0 to 2 covers exactly the three ts_from_fileEnum values. The default 0
            // selects none.
            optionDefs.Add(new OptionDefEnum("ts_from_file", "set frame timestamp from file's one", 0, ConstFlags1, 0, 2, null, enums_ts_from_file));
            

            
            // Boolean definitions take both the bool default and its text form, here false and
            // "False". The loop option below follows the same pattern.
            optionDefs.Add(new OptionDefBool("export_path_metadata", "enable metadata containing input path information", false, "False", ConstFlags1));
            // The framerate, pixel_format and video_size definitions all have null defaults and
            // are typed by their definition class: rate, string and image size.
            optionDefs.Add(new OptionDefVideoRate("framerate", "set the video framerate", null, ConstFlags1));
            optionDefs.Add(new OptionDefString("pixel_format", "set video pixel format", null, ConstFlags1));
            optionDefs.Add(new OptionDefImageSize("video_size", "set video size", null, ConstFlags1));
            optionDefs.Add(new OptionDefBool("loop", "force loop over input file sequence", false, "False", ConstFlags1));
 
            // The getter-only property is set once, after every definition has been added.
            OptionDefinitions = optionDefs;
        }

        /// <summary>
        /// This static collection is shared by all instances. The enum properties below cast
        /// through int? in both directions, so they use the integer slots of Options, and a null
        /// value stays null.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }
        
        // DecodingParam
        [Description("Set pattern type")]
        [DefaultValue(4)]
        public pattern_typeEnum? pattern_type { get => (pattern_typeEnum?)Options.Int["pattern_type"]; set => Options.Int["pattern_type"] = (int?)value; }

        /// <summary>
        /// The key strings in these accessors must match the definition names registered above.
        /// </summary>
        [Description("Set first number in the sequence")]
        [DefaultValue(0)]
        public int? start_number { get => Options.Int["start_number"]; set => Options.Int["start_number"] = value; }

        [Description("Set range for looking at the first sequence number")]
        [DefaultValue(5)]
        public int? start_number_range { get => Options.Int["start_number_range"]; set => Options.Int["start_number_range"] = value; }

        /// <summary>
        /// The cast maps the stored integer 0, 1 or 2 back to none, sec or ns.
        /// </summary>
        [Description("Set frame timestamp from file's one")]
        [DefaultValue(0)]
        public ts_from_fileEnum? ts_from_file { get => (ts_from_fileEnum?)Options.Int["ts_from_file"]; set => Options.Int["ts_from_file"] = (int?)value; }

        [Description("Enable metadata containing input path information")]
        [DefaultValue(false)]
        public bool? export_path_metadata { get => Options.Bool["export_path_metadata"]; set => Options.Bool["export_path_metadata"] = value; }

        /// <summary>
        /// The value is read and written as a Rational through the VideoRate accessor.
        /// </summary>
        [Description("Set the video framerate")]
        [DefaultValue(null)]
        public Media.Model.Types.Rational? framerate { get => Options.VideoRate["framerate"]; set => Options.VideoRate["framerate"] = value; }

        /// <summary>
        /// This is a plain string with no DefaultValue attribute, which fits its null default.
        /// </summary>
        [Description("Set video pixel format")]
        public string pixel_format { get => Options.String["pixel_format"]; set => Options.String["pixel_format"] = value; }

        /// <summary>
        /// The value is a System.Drawing.Size, read and written through the ImageSize accessor.
        /// </summary>
        [Description("Set video size")]
        public Size? video_size { get => Options.ImageSize["video_size"]; set => Options.ImageSize["video_size"] = value; }

        [Description("Force loop over input file sequence")]
        [DefaultValue(false)]
        public bool? loop { get => Options.Bool["loop"]; set => Options.Bool["loop"] = value; }

        #endregion
        
        #region Enums
        /// <summary>
        /// These integers are the values registered in enums_pattern_type. Renumbering a member
        /// changes the value stored under its name.
        /// </summary>
        public enum pattern_typeEnum
        {
            [Description("Select glob/sequence pattern type")]
            glob_sequence = 0,
            [Description("Select glob pattern type")]
            glob = 1,
            [Description("Select sequence pattern type")]
            sequence = 2,
            [Description("Disable pattern matching")]
            none = 3,
        }
        
        /// <summary>
        /// These values 0 to 2 are the ones registered for ts_from_file and bounded by its range.
        /// </summary>
        public enum ts_from_fileEnum
        {
            [Description("None")]
            none = 0,
            [Description("Second precision")]
            sec = 1,
            [Description("Nano second precision")]
            ns = 2,
        }
        #endregion
         
    }
}
