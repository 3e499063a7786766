/*
 * Represents the output-side options of an ffmpeg command line as a typed object. A static table
 * of option definitions fixes each option's name, help text, default, AvOptionFlags and, for
 * number kinds, a range, and the constructor hands that table to BaseOptions. Each public property
 * reads and writes one entry through a BaseOptions indexer picked by value kind (Int, Int64,
 * Double, Float, Duration, String, Void or Flags), with the definition's name as the key. Enum and
 * flag properties convert between the nested C# enums and the stored int or flags string, so those
 * enums must carry the same names and numbers as the table.
 */
using System;
using Emby.Ffmpeg.Common;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Options;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Options.Indexers;

namespace Emby.Ffmpeg.Lib.Options
{
    /// <summary>
    /// Sealed and marked Serializable; it declares no instance fields, so every option value lives
    /// in the storage reached through the inherited indexers.
    /// </summary>
    [Serializable]
    public sealed class OptionsOutput : BaseOptions
    {
        /// <summary>
        /// Named AvOptionFlags combinations passed as the flags argument of some definitions below;
        /// ConstFlags1 is the Encoding | Decoding pair that many table entries also spell out
        /// inline.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.Decoding;
        private const AvOptionFlags ConstFlags2 = AvOptionFlags.Encoding;
        private const AvOptionFlags ConstFlags3 = AvOptionFlags.Encoding;
        private const AvOptionFlags ConstFlags4 = AvOptionFlags.None;
        /// <summary>
        /// ConstFlags5, 6 and 7 pair Encoding with one stream kind: video for timecode and b, audio
        /// for ab, aq and acodec, and subtitles for scodec.
        /// </summary>
        private const AvOptionFlags ConstFlags5 = AvOptionFlags.VideoParam | AvOptionFlags.Encoding;
        private const AvOptionFlags ConstFlags6 =  AvOptionFlags.AudioParam | AvOptionFlags.Encoding;
        private const AvOptionFlags ConstFlags7 =  AvOptionFlags.Subtitles | AvOptionFlags.Encoding;
        /// <summary>
        /// ConstFlags8 to 11 OR None into Encoding and the same stream kinds; ConstFlags8 is used
        /// by general options such as map, qscale and dcodec, 9 by vtag and streamid, 10 by atag
        /// and channel_layout, 11 by stag.
        /// </summary>
        private const AvOptionFlags ConstFlags8 =  AvOptionFlags.Encoding | AvOptionFlags.None;
        private const AvOptionFlags ConstFlags9 =  AvOptionFlags.VideoParam | AvOptionFlags.Encoding | AvOptionFlags.None;
        private const AvOptionFlags ConstFlags10 = AvOptionFlags.AudioParam | AvOptionFlags.Encoding | AvOptionFlags.None;
        private const AvOptionFlags ConstFlags11 = AvOptionFlags.Subtitles | AvOptionFlags.Encoding | AvOptionFlags.None;

    /// <summary>
    /// Passes the static definition table and null to BaseOptions; because OptionDefinitions is a
    /// static property with an initializer, the table is built once before the first instance
    /// exists, and the same collection object is passed to every instance.
    /// </summary>
    public OptionsOutput():base(OptionDefinitions, null)
    {
        }

        /// <summary>
        /// One entry per option, in which the first string is the option name and is also the exact
        /// key each property below uses with its indexer, so renaming an entry without its property
        /// leaves the two out of step. The entries then give help text, default, flags and, for
        /// number kinds, a minimum and maximum where null leaves that bound open:
        /// max_interleave_delta defaults to 10000000 within 0 to long.MaxValue, flush_packets
        /// allows only -1, 0 or 1, and fs, ab and b have no default or bounds. The t, to and ss
        /// durations default to null. OptionDefFlags and OptionDefEnum entries carry value tables
        /// that the nested enums repeat. The flag names flush_packets, shortest and bitexact inside
        /// fflags are separate from the options of the same names further down.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } =
            new OptionDefCollection()
            {
                new OptionDefFlags("avioflags", "", null, AvOptionFlags.Encoding | AvOptionFlags.Decoding, new FlagValueCollection()
                {
                    { "direct", "reduce buffering", AvOptionFlags.Encoding | AvOptionFlags.Decoding }
                }),
                new OptionDefInt("packetsize", "set packet size", 0, AvOptionFlags.Encoding,  0, int.MaxValue),
                new OptionDefFlags("fflags", "", null, AvOptionFlags.Encoding | AvOptionFlags.Decoding, new FlagValueCollection()
                {
                    { "flush_packets", "reduce the latency by flushing out packets immediately", AvOptionFlags.Encoding },
                    { "latm", "deprecated, does nothing", AvOptionFlags.Encoding },
                    { "bitexact", "do not write random/volatile data", AvOptionFlags.Encoding },
                    { "shortest", "stop muxing with the shortest stream", AvOptionFlags.Encoding },
                    { "autobsf", "add needed bsfs automatically", AvOptionFlags.Encoding },
                    { "discardcorruptts", "discard timestamps on corrupted frames", AvOptionFlags.Encoding },
                    { "fillwallclockdts", "fill missing or discarded DTS values from wallclock (for live streams)", AvOptionFlags.Encoding },
                }),
                new OptionDefFlags("fdebug", "print specific debug info", null, AvOptionFlags.Encoding | AvOptionFlags.Decoding, new FlagValueCollection()
                {
                    { "ts", null, AvOptionFlags.Encoding | AvOptionFlags.Decoding }
                }),
                new OptionDefInt("max_delay", "maximum muxing or demuxing delay in microseconds", -1, AvOptionFlags.Encoding | AvOptionFlags.Decoding, -1, int.MaxValue),
                new OptionDefInt64("start_time_realtime", "wall-clock time when stream begins (PTS==0)", long.MinValue, AvOptionFlags.Encoding,  long.MinValue, long.MaxValue),
                new OptionDefInt("audio_preload", "microseconds by which audio packets should be interleaved earlier", 0, AvOptionFlags.Encoding,  0, null),
                new OptionDefInt("chunk_duration", "microseconds for each chunk", 0, AvOptionFlags.Encoding,  0, null),
                new OptionDefInt("chunk_size", "size in bytes for each chunk", 0, AvOptionFlags.Encoding,  0, null),
                new OptionDefInt("flush_packets", "enable flushing of the I/O context after each packet", -1, AvOptionFlags.Encoding,  -1, 1),
                new OptionDefInt("metadata_header_padding", "set number of bytes to be written as padding in a metadata header", -1, AvOptionFlags.Encoding,  -1, int.MaxValue),
                new OptionDefDuration("output_ts_offset", "set output timestamp offset", 0d, AvOptionFlags.Encoding, null, null),
                new OptionDefInt64("max_interleave_delta", "maximum buffering duration for interleaving", 10000000, AvOptionFlags.Encoding, 0,  long.MaxValue),
                new OptionDefEnum("f_strict", "how strictly to follow the standards (deprecated; use strict, save via avconv)", 0, AvOptionFlags.Encoding | AvOptionFlags.Decoding, int.MinValue, int.MaxValue, null, new EnumValueCollection()
                {
                    { 2, "very", "strictly conform to a older more strict version of the spec or reference software", AvOptionFlags.Encoding | AvOptionFlags.Decoding },
                    { 1, "strict", "strictly conform to all the things in the spec no matter what the consequences", AvOptionFlags.Encoding | AvOptionFlags.Decoding },
                    { 0, "normal", null, AvOptionFlags.Encoding | AvOptionFlags.Decoding },
                    { -1, "unofficial", "allow unofficial extensions", AvOptionFlags.Encoding | AvOptionFlags.Decoding },
                    { -2, "experimental", "allow non-standardized experimental variants", AvOptionFlags.Encoding | AvOptionFlags.Decoding }
                }),
                new OptionDefEnum("strict", "how strictly to follow the standards", 0, AvOptionFlags.Encoding | AvOptionFlags.Decoding, int.MinValue, int.MaxValue, null, new EnumValueCollection()
                {
                    { 2, "very", "strictly conform to a older more strict version of the spec or reference software", AvOptionFlags.Encoding | AvOptionFlags.Decoding },
                    { 1, "strict", "strictly conform to all the things in the spec no matter what the consequences", AvOptionFlags.Encoding | AvOptionFlags.Decoding },
                    { 0, "normal", null, AvOptionFlags.Encoding | AvOptionFlags.Decoding },
                    { -1, "unofficial", "allow unofficial extensions", AvOptionFlags.Encoding | AvOptionFlags.Decoding },
                    { -2, "experimental", "allow non-standardized experimental variants", AvOptionFlags.Encoding | AvOptionFlags.Decoding }
                }),
                new OptionDefEnum("avoid_negative_ts", "shift timestamps so they start at 0", -1, AvOptionFlags.Encoding, -1, 2, null, new EnumValueCollection()
                {
                    { -1, "auto", "enabled when required by target format", AvOptionFlags.Encoding },
                    { 0, "disabled", "do not change timestamps", AvOptionFlags.Encoding },
                    { 1, "make_non_negative", "shift timestamps so they are non negative", AvOptionFlags.Encoding },
                    { 2, "make_zero", "shift timestamps so they start at 0", AvOptionFlags.Encoding },
                }),
                new OptionDefString("dump_separator", "set information dump field separator", null, AvOptionFlags.Encoding | AvOptionFlags.Decoding),
                new OptionDefString("f", "force format [fmt]", null, AvOptionFlags.Encoding),
                new OptionDefString("map_metadata", "set metadata information of outfile from infile [outfile[,metadata]:infile[,metadata]]", null, AvOptionFlags.Encoding),
                new OptionDefDuration("t", "record or transcode 'time' seconds of audio/video [time]", default(TimeSpan?), AvOptionFlags.Encoding, null, null),
                new OptionDefDuration("to", "record or transcode stop time [time_stop]", default(TimeSpan?), AvOptionFlags.Encoding, null, null),
                new OptionDefInt64("fs", "set the limit file size in bytes [limit_size]", null, AvOptionFlags.Encoding,  null, null),
                new OptionDefDuration("ss", "set the start time offset [time_off]", default(TimeSpan?), AvOptionFlags.Encoding, null, null),
                new OptionDefString("timestamp", "set the recording timestamp ('now' to set the current time) [time]", null, AvOptionFlags.Encoding),
                new OptionDefString("target", "specify target file type ('vcd', 'svcd', 'dvd', 'dv' or 'dv50' with optional prefixes pal-, ntsc- or film-) [type]", null, AvOptionFlags.Encoding),
                new OptionDefVoid("vn", "disable video", null, default, 0),
                new OptionDefString("timecode", "set initial TimeCode value. [hh:mm:ss[:;.]ff]", null, ConstFlags5),
                new OptionDefString("vf", "set video filters [filter_graph]", null, AvOptionFlags.Encoding),
                new OptionDefInt("ab", "audio bitrate (please use -b:a) [bitrate]", null, ConstFlags6, null, null),
                new OptionDefInt("b", "video bitrate (please use -b:v) [bitrate]", null, ConstFlags5, null, null),
                new OptionDefString("aq", "set audio quality (codec-specific) [quality]", null, ConstFlags6),
                new OptionDefVoid("an", "disable audio", null, default, 0),
                new OptionDefString("acodec", "force audio codec ('copy' to copy stream) [codec]", null, ConstFlags6),
                new OptionDefString("af", "set audio filters [filter_graph]", null, AvOptionFlags.Encoding),
                new OptionDefVoid("sn", "disable subtitle", null, default, 0),
                new OptionDefString("scodec", "force subtitle codec ('copy' to copy stream) [codec]", null, ConstFlags7),
                new OptionDefVoid("dn", "disable data", null, default, 0),
                new OptionDefString("map", "set input stream mapping [[-]input_file_id[:stream_specifier][,sync_file_id[:stream_specifier]]]", null, ConstFlags8),
                new OptionDefString("map_channel", "map an audio channel from one stream to another [file.stream.channel[:syncfile.syncstream]]", null, ConstFlags8),
                new OptionDefInt("map_chapters", "set chapters mapping [input_file_index]", null, ConstFlags8, null, null),
                new OptionDefVoid("shortest", "finish encoding within shortest input", null, default, 0),
                new OptionDefVoid("bitexact", "bitexact mode", null, default, 0),
                new OptionDefDouble("qscale", "use fixed quality scale (VBR) [q]", null, ConstFlags8, null, null),
                new OptionDefString("profile", "set profile [profile]", null, ConstFlags8),
                new OptionDefString("attach", "add an attachment to the output file [filename]", null, ConstFlags8),
                new OptionDefString("vtag", "force video tag/fourcc [fourcc/tag]", null, ConstFlags9),
                new OptionDefInt("streamid", "set the value of an outfile streamid [streamIndex:value]", null, ConstFlags9, null, null),
                new OptionDefString("atag", "force audio tag/fourcc [fourcc/tag]", null, ConstFlags10),
                new OptionDefString("channel_layout", "set channel layout [layout]", null, ConstFlags10),
                new OptionDefString("stag", "force subtitle tag/fourcc [fourcc/tag]", null, ConstFlags11),
                new OptionDefFloat("muxdelay", "set the maximum demux-decode delay [seconds]", null, ConstFlags8, null, null),
                new OptionDefFloat("muxpreload", "set the initial demux-decode delay [seconds]", null, ConstFlags8, null, null),
                new OptionDefString("sdp_file", "specify a file in which to print sdp information [file]", null, ConstFlags8),
                new OptionDefString("dcodec", "force data codec ('copy' to copy stream) [codec]", null, ConstFlags8),
            };

        /// <summary>
        /// DefaultValue attributes on these properties repeat the defaults in the definition table,
        /// so a changed default must be changed in both places to stay consistent.
        /// </summary>
        [Description("The avioflags")]
        [DefaultValue(null)]
        public avioflagsEnum? avioflags
        {
            // ParseAsFlags turns the string stored under the avioflags key back into
            // avioflagsEnum, so that enum's members must match the names in the avioflags value
            // table.
            get { return FlagsConverter.ParseAsFlags<avioflagsEnum>(Flags["avioflags"]); }
            // ToFlagsString turns the enum value into the string form that the Flags indexer
            // stores; the getter above depends on reading back that same form.
            set { Flags["avioflags"] = FlagsConverter.ToFlagsString<avioflagsEnum>(value); }
        }

        /// <summary>
        /// The table gives this option a range of 0 to int.MaxValue with default 0, which the
        /// attribute repeats.
        /// </summary>
        [Description("Set packet size")]
        [DefaultValue(0)]
        public int? packetsize
        {
            get { return Int["packetsize"]; }
            set { Int["packetsize"] = value; }
        }

        /// <summary>
        /// Combined flags from the fflags table, for example flush_packets | bitexact, which is 1 |
        /// 4 = 5 before conversion.
        /// </summary>
        [Description("The fflags")]
        [DefaultValue(null)]
        public fflagsEnum? fflags
        {
            // Parses the stored fflags string through the same converter as avioflags, typed as
            // fflagsEnum.
            get { return FlagsConverter.ParseAsFlags<fflagsEnum>(Flags["fflags"]); }
            // Any combination of fflagsEnum bits is converted to one flags string and stored under
            // the single fflags key.
            set { Flags["fflags"] = FlagsConverter.ToFlagsString<fflagsEnum>(value); }
        }

        /// <summary>
        /// Only the ts flag is defined for fdebug, so the usable values are none and ts.
        /// </summary>
        [Description("Print specific debug info")]
        [DefaultValue(null)]
        public fdebugEnum? fdebug
        {
            get { return FlagsConverter.ParseAsFlags<fdebugEnum>(Flags["fdebug"]); }
            set { Flags["fdebug"] = FlagsConverter.ToFlagsString<fdebugEnum>(value); }
        }

        /// <summary>
        /// The default of -1 is also the table's minimum, and the maximum is int.MaxValue.
        /// </summary>
        [Description("Maximum muxing or demuxing delay in microseconds")]
        [DefaultValue(-1)]
        public int? max_delay
        {
            get { return Int["max_delay"]; }
            set { Int["max_delay"] = value; }
        }

        /// <summary>
        /// Both the default and the minimum in the table are long.MinValue, so the whole long range
        /// is accepted and the default sits at its lowest end.
        /// </summary>
        [Description("Wall-clock time when stream begins (PTS==0)")]
        [DefaultValue(long.MinValue)]
        public long? start_time_realtime
        {
            // Read through the Int64 indexer because the definition is an OptionDefInt64, not an
            // OptionDefInt.
            get { return Int64["start_time_realtime"]; }
            set { Int64["start_time_realtime"] = value; }
        }

        /// <summary>
        /// The definition has a minimum of 0 and no maximum; audio_preload, chunk_duration and
        /// chunk_size share this shape.
        /// </summary>
        [Description("Microseconds by which audio packets should be interleaved earlier")]
        [DefaultValue(0)]
        public int? audio_preload
        {
            get { return Int["audio_preload"]; }
            set { Int["audio_preload"] = value; }
        }

        [Description("Microseconds for each chunk")]
        [DefaultValue(0)]
        public int? chunk_duration
        {
            get { return Int["chunk_duration"]; }
            set { Int["chunk_duration"] = value; }
        }

        [Description("Size in bytes for each chunk")]
        [DefaultValue(0)]
        public int? chunk_size
        {
            get { return Int["chunk_size"]; }
            set { Int["chunk_size"] = value; }
        }

        /// <summary>
        /// Integer option limited to -1, 0 or 1 with default -1; it is stored under its own key and
        /// does not read or set the flush_packets bit of fflags.
        /// </summary>
        [Description("Enable flushing of the I/O context after each packet")]
        [DefaultValue(-1)]
        public int? flush_packets
        {
            get { return Int["flush_packets"]; }
            set { Int["flush_packets"] = value; }
        }

        /// <summary>
        /// Range -1 to int.MaxValue with default -1, matching the attribute.
        /// </summary>
        [Description("Set number of bytes to be written as padding in a metadata header")]
        [DefaultValue(-1)]
        public int? metadata_header_padding
        {
            get { return Int["metadata_header_padding"]; }
            set { Int["metadata_header_padding"] = value; }
        }

        /// <summary>
        /// Stored through the Duration indexer as a TimeSpan; the definition gives its default as
        /// 0d and sets no bounds.
        /// </summary>
        [Description("Set output timestamp offset")]
        [DefaultValue(0)]
        public TimeSpan? output_ts_offset
        {
            get { return Duration["output_ts_offset"]; }
            set { Duration["output_ts_offset"] = value; }
        }

        /// <summary>
        /// Int64 option with default 10000000 and range 0 to long.MaxValue.
        /// </summary>
        [Description("Maximum buffering duration for interleaving")]
        [DefaultValue(10000000)]
        public long? max_interleave_delta
        {
            get { return Int64["max_interleave_delta"]; }
            set { Int64["max_interleave_delta"] = value; }
        }

        /// <summary>
        /// Uses the same value table as strict but is kept under its own f_strict key, so the two
        /// properties never share a value.
        /// </summary>
        [Description("How strictly to follow the standards (deprecated; use strict, save via avconv)")]
        [DefaultValue(0)]
        public f_strictEnum? f_strict
        {
            // Casting int? to f_strictEnum? keeps null as null, and any stored int converts even
            // without a named member: with a range of int.MinValue to int.MaxValue, a stored 3
            // comes back as (f_strictEnum)3.
            get { return (f_strictEnum?)Int["f_strict"]; }
            // Stores the enum's underlying number, so experimental is written as -2 and very as 2.
            set { Int["f_strict"] = (int?)value; }
        }

        [Description("How strictly to follow the standards")]
        [DefaultValue(0)]
        public strictEnum? strict
        {
            // Same direct cast as f_strict; the numbers in strictEnum must equal those in the
            // strict value table for the stored int to keep its meaning.
            get { return (strictEnum?)Int["strict"]; }
            set { Int["strict"] = (int?)value; }
        }

        /// <summary>
        /// The table's range of -1 to 2 covers exactly the four members of avoid_negative_tsEnum,
        /// with auto (-1) as the default.
        /// </summary>
        [Description("Shift timestamps so they start at 0")]
        [DefaultValue(-1)]
        public avoid_negative_tsEnum? avoid_negative_ts
        {
            // The nullable cast converts the stored int straight to the enum, so -1 reads back as
            // auto and 2 as make_zero.
            get { return (avoid_negative_tsEnum?)Int["avoid_negative_ts"]; }
            set { Int["avoid_negative_ts"] = (int?)value; }
        }

        [Description("Set information dump field separator")]
        [DefaultValue(null)]
        public string dump_separator
        {
            get { return String["dump_separator"]; }
            set { String["dump_separator"] = value; }
        }

        /// <summary>
        /// The property name differs from the option name; the key must stay "f" to match its
        /// definition.
        /// </summary>
        [Description("Force format [fmt]")]
        public string ForceFormat
        {
            get { return String["f"]; }
            set { String["f"] = value; }
        }

        [Description("Set metadata information of outfile from infile [outfile[,metadata]:infile[,metadata]]")]
        public string map_metadata
        {
            get { return String["map_metadata"]; }
            set { String["map_metadata"] = value; }
        }

        /// <summary>
        /// Maps to the "t" definition, a duration with a null default and no bounds.
        /// </summary>
        [Description("Record or transcode 'time' seconds of audio/video [time]")]
        public TimeSpan? RecordDuration
        {
            get { return Duration["t"]; }
            set { Duration["t"] = value; }
        }

        /// <summary>
        /// Maps to the "to" definition; read and written as a TimeSpan through the Duration
        /// indexer.
        /// </summary>
        [Description("Record or transcode stop time [time_stop]")]
        public TimeSpan? StopTime
        {
            get { return Duration["to"]; }
            set { Duration["to"] = value; }
        }

        /// <summary>
        /// Maps to "fs", an Int64 definition with no default and no bounds.
        /// </summary>
        [Description("Set the limit file size in bytes [limit_size]")]
        public long? LimitFileSize
        {
            get { return Int64["fs"]; }
            set { Int64["fs"] = value; }
        }

        /// <summary>
        /// Maps to "ss", a duration definition with a null default.
        /// </summary>
        [Description("Set the start time offset [time_off]")]
        public TimeSpan? StartTimeOffset
        {
            get { return Duration["ss"]; }
            set { Duration["ss"] = value; }
        }

        [Description("Set the recording timestamp ('now' to set the current time) [time]")]
        public string timestamp
        {
            get { return String["timestamp"]; }
            set { String["timestamp"] = value; }
        }

        [Description("Specify target file type ('vcd', 'svcd', 'dvd', 'dv' or 'dv50' with optional prefixes pal-, ntsc- or film-) [type]")]
        public string target
        {
            get { return String["target"]; }
            set { String["target"] = value; }
        }

        /// <summary>
        /// Maps to "vn", an OptionDefVoid that takes no value, so it is read and written as a bool
        /// through the Void indexer.
        /// </summary>
        [Description("Disable video")]
        public bool DisableVideo
        {
            get { return Void["vn"]; }
            set { Void["vn"] = value; }
        }

        [Description("Set initial TimeCode value. [hh:mm:ss[:;.]ff]")]
        public string timecode
        {
            get { return String["timecode"]; }
            set { String["timecode"] = value; }
        }

        [Description("Set video filters [filter_graph]")]
        public string vf
        {
            get { return String["vf"]; }
            set { String["vf"] = value; }
        }

        /// <summary>
        /// Maps to "ab", an int with no default or bounds, flagged through ConstFlags6 as an audio
        /// encoding option.
        /// </summary>
        [Description("Audio bitrate (please use -b:a) [bitrate]")]
        public int? AudioBitrate
        {
            get { return Int["ab"]; }
            set { Int["ab"] = value; }
        }

        /// <summary>
        /// Maps to "b", flagged through ConstFlags5 as a video encoding option, with no default or
        /// bounds.
        /// </summary>
        [Description("Video bitrate (please use -b:v) [bitrate]")]
        public int? VideoBitrate
        {
            get { return Int["b"]; }
            set { Int["b"] = value; }
        }

        /// <summary>
        /// Maps to "aq" and is kept as a string because the definition is an OptionDefString.
        /// </summary>
        [Description("Set audio quality (codec-specific) [quality]")]
        public string AudioQuality
        {
            get { return String["aq"]; }
            set { String["aq"] = value; }
        }

        /// <summary>
        /// Maps to the void option "an" through the Void indexer.
        /// </summary>
        [Description("Disable audio")]
        public bool DisableAudio
        {
            get { return Void["an"]; }
            set { Void["an"] = value; }
        }

        [Description("Force audio codec ('copy' to copy stream) [codec]")]
        public string acodec
        {
            get { return String["acodec"]; }
            set { String["acodec"] = value; }
        }

        [Description("Set audio filters [filter_graph]")]
        public string af
        {
            get { return String["af"]; }
            set { String["af"] = value; }
        }

        /// <summary>
        /// Maps to the void option "sn".
        /// </summary>
        [Description("Disable subtitle")]
        public bool DisableSubtitle
        {
            get { return Void["sn"]; }
            set { Void["sn"] = value; }
        }

        [Description("Force subtitle codec ('copy' to copy stream) [codec]")]
        public string scodec
        {
            get { return String["scodec"]; }
            set { String["scodec"] = value; }
        }

        /// <summary>
        /// Maps to the void option "dn".
        /// </summary>
        [Description("Disable data")]
        public bool DisableData
        {
            get { return Void["dn"]; }
            set { Void["dn"] = value; }
        }

        /// <summary>
        /// A String entry, so it holds a single mapping value under the map key.
        /// </summary>
        [Description("Set input stream mapping [[-]input_file_id[:stream_specifier][,sync_file_id[:stream_specifier]]]")]
        public string map
        {
            get { return String["map"]; }
            set { String["map"] = value; }
        }

        [Description("Map an audio channel from one stream to another [file.stream.channel[:syncfile.syncstream]]")]
        public string map_channel
        {
            get { return String["map_channel"]; }
            set { String["map_channel"] = value; }
        }

        /// <summary>
        /// Int definition with no bounds, so any int is accepted here.
        /// </summary>
        [Description("Set chapters mapping [input_file_index]")]
        public int? map_chapters
        {
            get { return Int["map_chapters"]; }
            set { Int["map_chapters"] = value; }
        }

        /// <summary>
        /// Void option stored under its own shortest key, separate from the shortest bit of fflags.
        /// </summary>
        [Description("Finish encoding within shortest input")]
        public bool shortest
        {
            get { return Void["shortest"]; }
            set { Void["shortest"] = value; }
        }

        /// <summary>
        /// Void option stored under its own bitexact key, separate from the bitexact bit of fflags.
        /// </summary>
        [Description("Bitexact mode")]
        public bool bitexact
        {
            get { return Void["bitexact"]; }
            set { Void["bitexact"] = value; }
        }

        /// <summary>
        /// Read through the Double indexer to match its OptionDefDouble definition.
        /// </summary>
        [Description("Use fixed quality scale (VBR) [q]")]
        public double? qscale
        {
            get { return Double["qscale"]; }
            set { Double["qscale"] = value; }
        }

        [Description("Set profile [profile]")]
        public string profile
        {
            get { return String["profile"]; }
            set { String["profile"] = value; }
        }

        [Description("Add an attachment to the output file [filename]")]
        public string attach
        {
            get { return String["attach"]; }
            set { String["attach"] = value; }
        }

        [Description("Force video tag/fourcc [fourcc/tag]")]
        public string vtag
        {
            get { return String["vtag"]; }
            set { String["vtag"] = value; }
        }

        /// <summary>
        /// Int definition flagged with ConstFlags9 as a video encoding option, with no bounds.
        /// </summary>
        [Description("Set the value of an outfile streamid [streamIndex:value]")]
        public int? streamid
        {
            get { return Int["streamid"]; }
            set { Int["streamid"] = value; }
        }

        [Description("Force audio tag/fourcc [fourcc/tag]")]
        public string atag
        {
            get { return String["atag"]; }
            set { String["atag"] = value; }
        }

        [Description("Set channel layout [layout]")]
        public string channel_layout
        {
            get { return String["channel_layout"]; }
            set { String["channel_layout"] = value; }
        }

        [Description("Force subtitle tag/fourcc [fourcc/tag]")]
        public string stag
        {
            get { return String["stag"]; }
            set { String["stag"] = value; }
        }

        /// <summary>
        /// Read through the Float indexer to match its OptionDefFloat definition; muxpreload below
        /// is set up the same way.
        /// </summary>
        [Description("Set the maximum demux-decode delay [seconds]")]
        public float? muxdelay
        {
            get { return Float["muxdelay"]; }
            set { Float["muxdelay"] = value; }
        }

        [Description("Set the initial demux-decode delay [seconds]")]
        public float? muxpreload
        {
            get { return Float["muxpreload"]; }
            set { Float["muxpreload"] = value; }
        }

        [Description("Specify a file in which to print sdp information [file]")]
        public string sdp_file
        {
            get { return String["sdp_file"]; }
            set { String["sdp_file"] = value; }
        }

        [Description("Force data codec ('copy' to copy stream) [codec]")]
        public string dcodec
        {
            get { return String["dcodec"]; }
            set { String["dcodec"] = value; }
        }

        /// <summary>
        /// Bit values for the avioflags table; none = 0 is the empty set and direct = 1 is that
        /// table's only entry.
        /// </summary>
        [Flags]
        public enum avioflagsEnum
        {
            [Description("No flag is set")]
            none = 0,
            [Description("Reduce buffering")]
            direct = 1
        }

        /// <summary>
        /// The numbers equal the keys of the f_strict value table, because the property casts the
        /// stored int directly to this type.
        /// </summary>
        public enum f_strictEnum
        {
            [Description("Strictly conform to a older more strict version of the spec or reference software")]
            very = 2,
            [Description("Strictly conform to all the things in the spec no matter what the consequences")]
            strict = 1,
            [Description("The normal value")]
            normal = 0,
            [Description("Allow unofficial extensions")]
            unofficial = -1,
            [Description("Allow non-standardized experimental variants")]
            experimental = -2
        }

        /// <summary>
        /// Same members and numbers as f_strictEnum, repeated so that the strict property has its
        /// own type; both must change together with their tables.
        /// </summary>
        public enum strictEnum
        {
            [Description("Strictly conform to a older more strict version of the spec or reference software")]
            very = 2,
            [Description("Strictly conform to all the things in the spec no matter what the consequences")]
            strict = 1,
            [Description("The normal value")]
            normal = 0,
            [Description("Allow unofficial extensions")]
            unofficial = -1,
            [Description("Allow non-standardized experimental variants")]
            experimental = -2
        }

        /// <summary>
        /// Members match the avoid_negative_ts table and cover its -1 to 2 range exactly.
        /// </summary>
        public enum avoid_negative_tsEnum
        {
            [Description("Enabled when required by target format")]
            auto = -1,
            [Description("Do not change timestamps")]
            disabled = 0,
            [Description("Shift timestamps so they are non negative")]
            make_non_negative = 1,
            [Description("Shift timestamps so they start at 0")]
            make_zero = 2
        }

        /// <summary>
        /// Powers of two in the order of the fflags table so any combination can be ORed; for
        /// example autobsf | fillwallclockdts = 16 | 64 = 80, and a new flag would take 128.
        /// </summary>
        [Flags]
        public enum fflagsEnum
        {
            [Description("No flag is set")]
            none = 0,
            [Description("Reduce the latency by flushing out packets immediately")]
            flush_packets = 1,
            [Description("Deprecated, does nothing")]
            latm = 2,
            [Description("Do not write random/volatile data")]
            bitexact = 4,
            [Description("Stop muxing with the shortest stream")]
            shortest = 8,
            [Description("Add needed bsfs automatically")]
            autobsf = 16,
            [Description("Discard timestamps on corrupted frames")]
            discardcorruptts = 32,
            [Description("Fill missing or discarded DTS values from wallclock (for live streams)")]
            fillwallclockdts = 64,
        }

        /// <summary>
        /// Flag set for fdebug; ts = 1 matches the only entry of its value table.
        /// </summary>
        [Flags]
        public enum fdebugEnum
        {
            [Description("No flag is set")]
            none = 0,
            [Description("The ts value")]
            ts = 1,
        }
    }
}
