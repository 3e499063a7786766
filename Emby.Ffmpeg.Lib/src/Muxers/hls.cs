/*
 * Describes the 'hls' output muxer as a typed set of options. A static OptionDefCollection lists
 * each option's name, kind and default, and for some options a range or a set of allowed values.
 * Each public property reads or writes one of those options through the base class's Options
 * store, under a key built with nameof. The constructor passes MuxerBase the key, the description,
 * the m3u8 extension, a null MIME type, the h264/aac/webvtt default codecs and the one shared
 * static collection, so every instance gets the same collection object. Enum-typed properties are
 * stored as plain ints and flags as a string, and the nested enums give those stored numbers
 * names.
 */
namespace Emby.Ffmpeg.Lib.Muxers
{
    using System;
    using System.ComponentModel;

    using Emby.Ffmpeg.Common;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;

    using Emby.Media.Model.Enums;

    /// <summary>
    /// The muxer: 'hls'. 
    /// Apple HTTP Live Streaming.
    /// </summary>
    [Serializable]
    public sealed class hls :
        MuxerBase
    {

        #region Static Methods

        /// <summary>
        /// The option flags.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding;

        /// <summary>
        /// Static LookUp Definition Method.
        /// </summary>
        public static OptionDefCollection OptionDefinitions {get;}
            = new OptionDefCollection
                  {
                      new OptionDefInt64("start_number", "set first number in the sequence", 0, ConstFlags1, 0L, long.MaxValue),
                      new OptionDefDuration("hls_time", "set segment length", 2d, ConstFlags1),
                      new OptionDefDuration("hls_init_time", "set segment length at init list", 0d, ConstFlags1),
                      new OptionDefInt("hls_list_size", "set maximum number of playlist entries", 5, ConstFlags1, 0, int.MaxValue),
                      new OptionDefInt("hls_delete_threshold", "set number of unreferenced segments to keep before deleting", 1, ConstFlags1, 1, int.MaxValue),
                      new OptionDefString("hls_ts_options", "set hls mpegts list of options for the container format used for hls (deprecated, use hls_segment_options instead of it.)", null, ConstFlags1),
                      new OptionDefString("hls_vtt_options", "set hls vtt list of options for the container format used for hls", null, ConstFlags1),
                      new OptionDefInt("hls_allow_cache", "explicitly set whether the client MAY (1) or MUST NOT (0) cache media segments", -1, ConstFlags1, int.MinValue, int.MaxValue),
                      new OptionDefString("hls_base_url", "url to prepend to each playlist entry", null, ConstFlags1),
                      new OptionDefFilePath("hls_segment_filename", "filename template for segment files", null, ConstFlags1),
                      new OptionDefString("hls_segment_options", "set segments files format options of hls", null, ConstFlags1),
                      new OptionDefInt("hls_segment_size", "maximum size per segment file, (in bytes)", 0, ConstFlags1, 0, int.MaxValue),
                      new OptionDefFilePath("hls_key_info_file", "file with key URI and key file path", null, ConstFlags1),
                      new OptionDefBool("hls_enc", "enable AES128 encryption support", false, "False", ConstFlags1),
                      new OptionDefString("hls_enc_key", "hex-coded 16 byte key to encrypt the segments", null, ConstFlags1),
                      new OptionDefString("hls_enc_key_url", "url to access the key to decrypt the segments", null, ConstFlags1),
                      new OptionDefString("hls_enc_iv", "hex-coded 16 byte initialization vector", null, ConstFlags1),
                      new OptionDefFilePath("hls_subtitle_path", "set path of hls subtitles", null, ConstFlags1),
                      new OptionDefEnum("hls_segment_type", "set hls segment files type", 0, ConstFlags1, 0, 1, null, new EnumValueCollection
                                                                                       {
                                                                                           { 0, "mpegts", "make segment file to mpegts files in m3u8", ConstFlags1 },
                                                                                           { 1, "fmp4", "make segment file to fragment mp4 files in m3u8", ConstFlags1 },
                                                                                       }),
                      new OptionDefFilePath("hls_fmp4_init_filename", "set fragment mp4 file init filename", null, ConstFlags1),
                      new OptionDefBool("hls_fmp4_init_resend", "resend fragment mp4 init file after refresh m3u8 every time", false, "False", ConstFlags1),
                      new OptionDefFlags("hls_flags", "set flags affecting HLS playlist and media file generation", null, ConstFlags1, new FlagValueCollection
                                                                                                   {
                                                                                                       { "single_file", "generate a single media file indexed with byte ranges", ConstFlags1 },
                                                                                                       { "temp_file", "write segment and playlist to temporary file and rename when complete", ConstFlags1 },
                                                                                                       { "delete_segments", "delete segment files that are no longer part of the playlist", ConstFlags1 },
                                                                                                       { "round_durations", "round durations in m3u8 to whole numbers", ConstFlags1 },
                                                                                                       { "discont_start", "start the playlist with a discontinuity tag", ConstFlags1 },
                                                                                                       { "omit_endlist", "Do not append an endlist when ending stream", ConstFlags1 },
                                                                                                       { "split_by_time", "split the hls segment by time which user set by hls_time", ConstFlags1 },
                                                                                                       { "append_list", "append the new segments into old hls segment list", ConstFlags1 },
                                                                                                       { "program_date_time", "add EXT-X-PROGRAM-DATE-TIME", ConstFlags1 },
                                                                                                       { "second_level_segment_index", "include segment index in segment filenames when use_localtime", ConstFlags1 },
                                                                                                       { "second_level_segment_duration", "include segment duration in segment filenames when use_localtime", ConstFlags1 },
                                                                                                       { "second_level_segment_size", "include segment size in segment filenames when use_localtime", ConstFlags1 },
                                                                                                       { "periodic_rekey", "reload keyinfo file periodically for re-keying", ConstFlags1 },
                                                                                                       { "independent_segments", "add EXT-X-INDEPENDENT-SEGMENTS, whenever applicable", ConstFlags1 },
                                                                                                       { "iframes_only", "add EXT-X-I-FRAMES-ONLY, whenever applicable", ConstFlags1 },
                                                                                                   }),
                      new OptionDefBool("strftime", "set filename expansion with strftime at segment creation", false, "False", ConstFlags1),
                      new OptionDefBool("strftime_mkdir", "create last directory component in strftime-generated filename", false, "False", ConstFlags1),
                      new OptionDefEnum("hls_playlist_type", "set the HLS playlist type", 0, ConstFlags1, 0, 2, null, new EnumValueCollection
                                                                                             {
                                                                                                 { 1, "event", "EVENT playlist", ConstFlags1 },
                                                                                                 { 2, "vod", "VOD playlist", ConstFlags1 },
                                                                                             }),
                      new OptionDefString("method", "set the HTTP method(default: PUT)", null, ConstFlags1),
                      new OptionDefEnum("hls_start_number_source", "set source of first number in sequence", 0, ConstFlags1, 0, 3, null, new EnumValueCollection
                                                                                                                                {
                                                                                                                                    { 0, "generic", "start_number value (default)", ConstFlags1 },
                                                                                                                                    { 1, "epoch", "seconds since epoch", ConstFlags1 },
                                                                                                                                    { 3, "epoch_us", "microseconds since epoch", ConstFlags1 },
                                                                                                                                    { 2, "datetime", "current datetime as YYYYMMDDhhmmss", ConstFlags1 },
                                                                                                                                }),
                      new OptionDefString("http_user_agent", "override User-Agent field in HTTP header", null, ConstFlags1),
                      new OptionDefString("var_stream_map", "Variant stream map string", null, ConstFlags1),
                      new OptionDefString("cc_stream_map", "Closed captions stream map string", null, ConstFlags1),
                      new OptionDefString("master_pl_name", "Create HLS master playlist with this name", null, ConstFlags1),
                      new OptionDefInt("master_pl_publish_rate", "Publish master play list every after this many segment intervals", 0, ConstFlags1, 0),
                      new OptionDefBool("http_persistent", "Use persistent HTTP connections", false, "False", ConstFlags1),
                      new OptionDefDuration("timeout", "set timeout for socket I/O operations", -0.000001d/* -1us */, ConstFlags1),
                      new OptionDefBool("ignore_io_errors", "Ignore IO errors for stable long-duration runs with network output", false, "False", ConstFlags1),
                      new OptionDefString("headers", "set custom HTTP headers, can override built in default headers", null, ConstFlags1),

                  };

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="hls"/> class.
        /// </summary>
        public hls()
            : base(
                ConstKey,
                ConstDescription,
                ConstExtensions,
                ConstMimeType,
                ConstVideoCodec,
                ConstAudioCodec,
                ConstSubtitleCodec,
                OptionDefinitions)
        {
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Set first number in the sequence
        /// </summary>
        [Description("Set first number in the sequence")]
        [DefaultValue(0)]
        public long? start_number
        {
            // Reads from the 64-bit store, which matches the OptionDefInt64 entry whose range runs
            // from 0 to long.MaxValue. An int-backed property would cap it at 2,147,483,647.
            // nameof(start_number) yields the text "start_number", the same as the definition's
            // name, so renaming the property also changes the key it uses.
            get
            {
                return Options.Int64[nameof(start_number)];
            }

            // Writes through the same key as the getter. The [DefaultValue(0)] above is metadata
            // only and assigns nothing, so a read returns whatever the Options store holds for
            // this key.
            set
            {
                Options.Int64[nameof(start_number)] = value;
            }
        }

        /// <summary>
        /// Set segment length
        /// </summary>
        [Description("Set segment length")]
        [DefaultValue(2)]
        public TimeSpan? hls_time
        {
            // Duration-kind option whose definition default is 2d. The store is read here as a
            // TimeSpan?, so any conversion between that number and a TimeSpan happens inside
            // Options.Duration, not in this class.
            get
            {
                return Options.Duration[nameof(hls_time)];
            }

            // Uses the same Duration store as hls_init_time and timeout, but assigning here
            // replaces only the value under the "hls_time" key.
            set
            {
                Options.Duration[nameof(hls_time)] = value;
            }
        }

        /// <summary>
        /// Set segment length at init list
        /// </summary>
        [Description("Set segment length at init list")]
        [DefaultValue(0)]
        public TimeSpan? hls_init_time
        {
            // The definition default is 0d rather than hls_time's 2d. This is a separate key, so
            // setting hls_time leaves this value unchanged.
            get
            {
                return Options.Duration[nameof(hls_init_time)];
            }

            set
            {
                Options.Duration[nameof(hls_init_time)] = value;
            }
        }

        /// <summary>
        /// Set maximum number of playlist entries
        /// </summary>
        [Description("Set maximum number of playlist entries")]
        [DefaultValue(5)]
        public int? hls_list_size
        {
            // Int entry with default 5 and a range of 0 to int.MaxValue. The range belongs to the
            // definition, and this getter passes the stored value through without checking it.
            get
            {
                return Options.Int[nameof(hls_list_size)];
            }

            // The setter also forwards the value unchanged, so this class itself never compares an
            // assigned number, such as -3, against the 0 minimum.
            set
            {
                Options.Int[nameof(hls_list_size)] = value;
            }
        }

        /// <summary>
        /// Set number of unreferenced segments to keep before deleting
        /// </summary>
        [Description("Set number of unreferenced segments to keep before deleting")]
        [DefaultValue(1)]
        public int? hls_delete_threshold
        {
            // Unlike the other int options here, its definition starts the range at 1 and defaults
            // to 1, so 0 lies outside the declared range even though the int? property type
            // accepts it.
            get
            {
                return Options.Int[nameof(hls_delete_threshold)];
            }

            set
            {
                Options.Int[nameof(hls_delete_threshold)] = value;
            }
        }

        /// <summary>
        /// Set hls mpegts list of options for the container format used for hls (deprecated, use hls_segment_options instead of it.)
        /// </summary>
        [Description("Set hls mpegts list of options for the container format used for hls (deprecated, use hls_segment_options instead of it.)")]
        public string hls_ts_options
        {
            // Free-form string option with a null definition default. Its definition text names
            // hls_segment_options as the replacement, yet the two keys are stored independently,
            // so setting one does not copy into the other.
            get
            {
                return Options.String[nameof(hls_ts_options)];
            }

            set
            {
                Options.String[nameof(hls_ts_options)] = value;
            }
        }

        /// <summary>
        /// Set hls vtt list of options for the container format used for hls
        /// </summary>
        [Description("Set hls vtt list of options for the container format used for hls")]
        public string hls_vtt_options
        {
            // Kept under its own key, apart from hls_segment_options and hls_ts_options. The
            // option list is stored as one string and is not parsed or split anywhere in this
            // class.
            get
            {
                return Options.String[nameof(hls_vtt_options)];
            }

            set
            {
                Options.String[nameof(hls_vtt_options)] = value;
            }
        }

        /// <summary>
        /// Explicitly set whether the client MAY (1) or MUST NOT (0) cache media segments
        /// </summary>
        [Description("Explicitly set whether the client MAY (1) or MUST NOT (0) cache media segments")]
        [DefaultValue(-1)]
        public int? hls_allow_cache
        {
            // The definition default is -1, which is neither of the two values 1 and 0 named in
            // the description. The range spans the whole int type, from int.MinValue to
            // int.MaxValue.
            get
            {
                return Options.Int[nameof(hls_allow_cache)];
            }

            set
            {
                Options.Int[nameof(hls_allow_cache)] = value;
            }
        }

        /// <summary>
        /// Url to prepend to each playlist entry
        /// </summary>
        [Description("Url to prepend to each playlist entry")]
        public string hls_base_url
        {
            // Stored through Options.String, not Options.FilePath, so it sits with the other
            // URL-like options rather than with the file-path ones.
            get
            {
                return Options.String[nameof(hls_base_url)];
            }

            set
            {
                Options.String[nameof(hls_base_url)] = value;
            }
        }

        /// <summary>
        /// Filename template for segment files
        /// </summary>
        [Description("Filename template for segment files")]
        public string hls_segment_filename
        {
            // Uses the FilePath store because its definition is an OptionDefFilePath. Each
            // property in this class reads and writes the store kind that matches its definition:
            // Int64, Int, Duration, String, FilePath, Bool or Flags, with enum options going
            // through Int.
            get
            {
                return Options.FilePath[nameof(hls_segment_filename)];
            }

            set
            {
                Options.FilePath[nameof(hls_segment_filename)] = value;
            }
        }

        /// <summary>
        /// Set segments files format options of hls
        /// </summary>
        [Description("Set segments files format options of hls")]
        public string hls_segment_options
        {
            // String option for the segment container's own options. Its definition default is
            // null, and it has no allowed-values list.
            get
            {
                return Options.String[nameof(hls_segment_options)];
            }

            set
            {
                Options.String[nameof(hls_segment_options)] = value;
            }
        }

        /// <summary>
        /// Maximum size per segment file, (in bytes)
        /// </summary>
        [Description("Maximum size per segment file, (in bytes)")]
        [DefaultValue(0)]
        public int? hls_segment_size
        {
            // Size in bytes kept as an int, with default 0 and a range of 0 to int.MaxValue. The
            // largest limit it can hold is 2,147,483,647 bytes, just under 2 GiB.
            get
            {
                return Options.Int[nameof(hls_segment_size)];
            }

            set
            {
                Options.Int[nameof(hls_segment_size)] = value;
            }
        }

        /// <summary>
        /// File with key URI and key file path
        /// </summary>
        [Description("File with key URI and key file path")]
        public string hls_key_info_file
        {
            // Another FilePath option, stored independently of hls_enc, hls_enc_key and
            // hls_enc_iv. Nothing here checks whether those are set together or kept apart.
            get
            {
                return Options.FilePath[nameof(hls_key_info_file)];
            }

            set
            {
                Options.FilePath[nameof(hls_key_info_file)] = value;
            }
        }

        /// <summary>
        /// Enable AES128 encryption support
        /// </summary>
        [Description("Enable AES128 encryption support")]
        [DefaultValue(false)]
        public bool? hls_enc
        {
            // Bool option whose definition carries both the value false and the text "False" as
            // defaults. The getter returns the bool? from Options.Bool with no conversion.
            get
            {
                return Options.Bool[nameof(hls_enc)];
            }

            set
            {
                Options.Bool[nameof(hls_enc)] = value;
            }
        }

        /// <summary>
        /// Hex-coded 16 byte key to encrypt the segments
        /// </summary>
        [Description("Hex-coded 16 byte key to encrypt the segments")]
        public string hls_enc_key
        {
            // Described as a hex-coded 16-byte key, which as hex text is 32 characters, two per
            // byte. The class stores whatever string is assigned and checks neither its length nor
            // its characters.
            get
            {
                return Options.String[nameof(hls_enc_key)];
            }

            set
            {
                Options.String[nameof(hls_enc_key)] = value;
            }
        }

        /// <summary>
        /// Url to access the key to decrypt the segments
        /// </summary>
        [Description("Url to access the key to decrypt the segments")]
        public string hls_enc_key_url
        {
            // String store read and written under its own key. It is not derived from
            // hls_base_url.
            get
            {
                return Options.String[nameof(hls_enc_key_url)];
            }

            set
            {
                Options.String[nameof(hls_enc_key_url)] = value;
            }
        }

        /// <summary>
        /// Hex-coded 16 byte initialization vector
        /// </summary>
        [Description("Hex-coded 16 byte initialization vector")]
        public string hls_enc_iv
        {
            // Has the same 16-byte hex description as hls_enc_key, so a well-formed value is also
            // 32 hex characters. It is stored separately and is not checked here.
            get
            {
                return Options.String[nameof(hls_enc_iv)];
            }

            set
            {
                Options.String[nameof(hls_enc_iv)] = value;
            }
        }

        /// <summary>
        /// Set path of hls subtitles
        /// </summary>
        [Description("Set path of hls subtitles")]
        public string hls_subtitle_path
        {
            // FilePath option with a null definition default, read and written without change.
            get
            {
                return Options.FilePath[nameof(hls_subtitle_path)];
            }

            set
            {
                Options.FilePath[nameof(hls_subtitle_path)] = value;
            }
        }

        /// <summary>
        /// Set hls segment files type
        /// </summary>
        [Description("Set hls segment files type")]
        [DefaultValue(0)]
        public hls_segment_typeEnum? hls_segment_type
        {
            // The value is held as an int and cast to the nested enum on read. Definition values 0
            // and 1 line up with mpegts = 0 and fmp4 = 1, so a stored 1 reads back as fmp4, and a
            // null stays null through the nullable cast.
            get
            {
                return (hls_segment_typeEnum?)Options.Int[nameof(hls_segment_type)];
            }

            // Casting the enum to int? writes its number, so fmp4 becomes 1. The cast does no
            // checking, so an undefined value such as (hls_segment_typeEnum)5 is written as 5.
            set
            {
                Options.Int[nameof(hls_segment_type)] = (int?)value;
            }
        }

        /// <summary>
        /// Set fragment mp4 file init filename
        /// </summary>
        [Description("Set fragment mp4 file init filename")]
        [DefaultValue(null)]
        public string hls_fmp4_init_filename
        {
            // Unlike most string properties, it carries [DefaultValue(null)], which matches the
            // null default in its definition. Reads come from the FilePath store.
            get
            {
                return Options.FilePath[nameof(hls_fmp4_init_filename)];
            }

            set
            {
                Options.FilePath[nameof(hls_fmp4_init_filename)] = value;
            }
        }

        /// <summary>
        /// Resend fragment mp4 init file after refresh m3u8 every time
        /// </summary>
        [Description("Resend fragment mp4 init file after refresh m3u8 every time")]
        [DefaultValue(false)]
        public bool? hls_fmp4_init_resend
        {
            // Bool option that is independent of hls_segment_type. Setting it does not switch the
            // segment type to fmp4.
            get
            {
                return Options.Bool[nameof(hls_fmp4_init_resend)];
            }

            set
            {
                Options.Bool[nameof(hls_fmp4_init_resend)] = value;
            }
        }

        /// <summary>
        /// Set flags affecting HLS playlist and media file generation
        /// </summary>
        [Description("Set flags affecting HLS playlist and media file generation")]
        [DefaultValue(null)]
        public hls_flagsEnum? hls_flags
        {
            // Flags are held as a string, not a number, and ParseAsFlags turns that text into the
            // enum. The enum's member names are spelled like the entries of the hls_flags
            // FlagValueCollection, in the same order, and each one is the next power of two.
            get
            {
                return Options.Flags[nameof(hls_flags)].ParseAsFlags<hls_flagsEnum>();
            }

            // ToFlagsString builds the string form for storage. Each flag is a distinct bit, so a
            // combination is a sum: delete_segments | append_list is 4 + 128 = 132, and no other
            // set of flags gives 132.
            set
            {
                Options.Flags[nameof(hls_flags)] = value.ToFlagsString();
            }
        }

        /// <summary>
        /// Set filename expansion with strftime at segment creation
        /// </summary>
        [Description("Set filename expansion with strftime at segment creation")]
        [DefaultValue(false)]
        public bool? strftime
        {
            // Bool option that controls strftime expansion of segment filenames. Its definition
            // default is false.
            get
            {
                return Options.Bool[nameof(strftime)];
            }

            set
            {
                Options.Bool[nameof(strftime)] = value;
            }
        }

        /// <summary>
        /// Create last directory component in strftime-generated filename
        /// </summary>
        [Description("Create last directory component in strftime-generated filename")]
        [DefaultValue(false)]
        public bool? strftime_mkdir
        {
            // Separate Bool key. Its description refers to strftime-generated filenames, but the
            // two values are stored independently, and setting this one leaves strftime unchanged.
            get
            {
                return Options.Bool[nameof(strftime_mkdir)];
            }

            set
            {
                Options.Bool[nameof(strftime_mkdir)] = value;
            }
        }

        /// <summary>
        /// Set the HLS playlist type
        /// </summary>
        [Description("Set the HLS playlist type")]
        [DefaultValue(0)]
        public hls_playlist_typeEnum? hls_playlist_type
        {
            // Read as an int and cast to the nested enum. The definition default is 0 and its
            // range is 0 to 2, but the enum names only 1 (@event) and 2 (vod). A stored 0
            // therefore reads back as an unnamed value equal to neither member, not as null.
            get
            {
                return (hls_playlist_typeEnum?)Options.Int[nameof(hls_playlist_type)];
            }

            // Writes the enum's number, so vod becomes 2 and @event becomes 1. A null is written
            // as null through int?.
            set
            {
                Options.Int[nameof(hls_playlist_type)] = (int?)value;
            }
        }

        /// <summary>
        /// Set the HTTP method(default: PUT)
        /// </summary>
        [Description("Set the HTTP method(default: PUT)")]
        public string method
        {
            // HTTP method name kept as free text. The "PUT" in the description is not assigned
            // anywhere in this class, and the definition default is null.
            get
            {
                return Options.String[nameof(method)];
            }

            set
            {
                Options.String[nameof(method)] = value;
            }
        }

        /// <summary>
        /// Set source of first number in sequence
        /// </summary>
        [Description("Set source of first number in sequence")]
        [DefaultValue(0)]
        public hls_start_number_sourceEnum? hls_start_number_source
        {
            // Int-backed like the other enums, with a range of 0 to 3. The numbers are not in
            // declaration order: datetime is 2 and epoch_us is 3, so a stored 3 reads back as
            // epoch_us.
            get
            {
                return (hls_start_number_sourceEnum?)Options.Int[nameof(hls_start_number_source)];
            }

            // Casting writes the enum's own number, so choosing datetime stores 2 even though it
            // is listed last.
            set
            {
                Options.Int[nameof(hls_start_number_source)] = (int?)value;
            }
        }

        /// <summary>
        /// Override User-Agent field in HTTP header
        /// </summary>
        [Description("Override User-Agent field in HTTP header")]
        public string http_user_agent
        {
            // String option with a null default. No header formatting happens in this class.
            get
            {
                return Options.String[nameof(http_user_agent)];
            }

            set
            {
                Options.String[nameof(http_user_agent)] = value;
            }
        }

        /// <summary>
        /// Variant stream map string
        /// </summary>
        [Description("Variant stream map string")]
        public string var_stream_map
        {
            // The map string is stored whole. This class neither parses variant entries nor checks
            // them against the output streams.
            get
            {
                return Options.String[nameof(var_stream_map)];
            }

            set
            {
                Options.String[nameof(var_stream_map)] = value;
            }
        }

        /// <summary>
        /// Closed captions stream map string
        /// </summary>
        [Description("Closed captions stream map string")]
        public string cc_stream_map
        {
            // Kept apart from var_stream_map under its own key, and the two strings are not
            // cross-checked here.
            get
            {
                return Options.String[nameof(cc_stream_map)];
            }

            set
            {
                Options.String[nameof(cc_stream_map)] = value;
            }
        }

        /// <summary>
        /// Create HLS master playlist with this name
        /// </summary>
        [Description("Create HLS master playlist with this name")]
        public string master_pl_name
        {
            // Name for a master playlist, stored as a plain string rather than through the
            // FilePath store used by the segment and key file options.
            get
            {
                return Options.String[nameof(master_pl_name)];
            }

            set
            {
                Options.String[nameof(master_pl_name)] = value;
            }
        }

        /// <summary>
        /// Publish master play list every after this many segment intervals
        /// </summary>
        [Description("Publish master play list every after this many segment intervals")]
        [DefaultValue(0)]
        public int? master_pl_publish_rate
        {
            // Int option with default 0 and a lower bound of 0. Its definition passes no explicit
            // upper bound, unlike the other int entries, which pass int.MaxValue.
            get
            {
                return Options.Int[nameof(master_pl_publish_rate)];
            }

            set
            {
                Options.Int[nameof(master_pl_publish_rate)] = value;
            }
        }

        /// <summary>
        /// Use persistent HTTP connections
        /// </summary>
        [Description("Use persistent HTTP connections")]
        [DefaultValue(false)]
        public bool? http_persistent
        {
            // Bool option, default false, stored under its own key like the other HTTP-related
            // settings.
            get
            {
                return Options.Bool[nameof(http_persistent)];
            }

            set
            {
                Options.Bool[nameof(http_persistent)] = value;
            }
        }

        /// <summary>
        /// Set timeout for socket I/O operations
        /// </summary>
        [Description("Set timeout for socket I/O operations")]
        [DefaultValue(-1E-06)]
        public TimeSpan? timeout
        {
            // Duration option whose definition default is the negative value -0.000001, the same
            // number as [DefaultValue(-1E-06)]. The getter returns Options.Duration's result
            // directly, so a negative TimeSpan comes back as it is.
            get
            {
                return Options.Duration[nameof(timeout)];
            }

            set
            {
                Options.Duration[nameof(timeout)] = value;
            }
        }

        /// <summary>
        /// Ignore IO errors for stable long-duration runs with network output
        /// </summary>
        [Description("Ignore IO errors for stable long-duration runs with network output")]
        [DefaultValue(false)]
        public bool? ignore_io_errors
        {
            // Bool option, default false. It is only stored here and does not change how any other
            // property reads or writes.
            get
            {
                return Options.Bool[nameof(ignore_io_errors)];
            }

            set
            {
                Options.Bool[nameof(ignore_io_errors)] = value;
            }
        }

        /// <summary>
        /// Set custom HTTP headers, can override built in default headers
        /// </summary>
        [Description("Set custom HTTP headers, can override built in default headers")]
        public string headers
        {
            // Last entry in the definitions. A single string holds all the custom headers, with no
            // splitting or validation in this class.
            get
            {
                return Options.String[nameof(headers)];
            }

            set
            {
                Options.String[nameof(headers)] = value;
            }
        }
        #endregion

        #region Private Constants

        /// <summary>
        ///  The muxer db key name for hls
        /// </summary>
        private const string ConstKey = "hls";

        /// <summary>
        /// The muxer description for hls
        /// </summary>
        private const string ConstDescription = "Apple HTTP Live Streaming";

        /// <summary>
        /// The container extensions for hls
        /// </summary>
        private static readonly string[] ConstExtensions = new[] { "m3u8" };

        /// <summary>
        /// The container mime type for hls
        /// </summary>
        private const string ConstMimeType = null;

        /// <summary>
        /// The default video codec(s) for hls
        /// </summary>
        private static readonly VideoMediaTypes? ConstVideoCodec = VideoMediaTypes.h264;

        /// <summary>
        /// The default audio codec(s) for hls
        /// </summary>
        private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.aac;

        /// <summary>
        /// The default subtitle codec(s) for hls
        /// </summary>
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = SubtitleMediaTypes.webvtt;
        
        /// <summary>
        /// Names the two values of the int-backed hls_segment_type option. The numbers must stay 0
        /// and 1 to match the definition's EnumValueCollection, because the property converts by
        /// number, not by name.
        /// </summary>
        public enum hls_segment_typeEnum
        {

            /// <summary>
            /// Make segment file to mpegts files in m3u8
            /// </summary>
            [Description("Make segment file to mpegts files in m3u8")]
            mpegts = 0,

            /// <summary>
            /// Make segment file to fragment mp4 files in m3u8
            /// </summary>
            [Description("Make segment file to fragment mp4 files in m3u8")]
            fmp4 = 1

        }

        /// <summary>
        /// Bit flags for hls_flags, with none = 0 for an empty set. The fifteen named flags are
        /// distinct powers of two from 1 up to 16384 (2 to the 14th), so they combine with |
        /// without overlapping.
        /// </summary>
        [Flags]
        public enum hls_flagsEnum
        {

            /// <summary>
            /// No flag is set
            /// </summary>
            [Description("No flag is set")]
            none = 0,

            /// <summary>
            /// Generate a single media file indexed with byte ranges
            /// </summary>
            [Description("Generate a single media file indexed with byte ranges")]
            single_file = 1,

            /// <summary>
            /// Write segment and playlist to temporary file and rename when complete
            /// </summary>
            [Description("Write segment and playlist to temporary file and rename when complete")]
            temp_file = 2,

            /// <summary>
            /// Delete segment files that are no longer part of the playlist
            /// </summary>
            [Description("Delete segment files that are no longer part of the playlist")]
            delete_segments = 4,

            /// <summary>
            /// Round durations in m3u8 to whole numbers
            /// </summary>
            [Description("Round durations in m3u8 to whole numbers")]
            round_durations = 8,

            /// <summary>
            /// Start the playlist with a discontinuity tag
            /// </summary>
            [Description("Start the playlist with a discontinuity tag")]
            discont_start = 16,

            /// <summary>
            /// Do not append an endlist when ending stream
            /// </summary>
            [Description("Do not append an endlist when ending stream")]
            omit_endlist = 32,

            /// <summary>
            /// Split the hls segment by time which user set by hls_time
            /// </summary>
            [Description("Split the hls segment by time which user set by hls_time")]
            split_by_time = 64,

            /// <summary>
            /// Append the new segments into old hls segment list
            /// </summary>
            [Description("Append the new segments into old hls segment list")]
            append_list = 128,

            /// <summary>
            /// Add EXT-X-PROGRAM-DATE-TIME
            /// </summary>
            [Description("Add EXT-X-PROGRAM-DATE-TIME")]
            program_date_time = 256,

            /// <summary>
            /// Include segment index in segment filenames when use_localtime
            /// </summary>
            [Description("Include segment index in segment filenames when use_localtime")]
            second_level_segment_index = 512,

            /// <summary>
            /// Include segment duration in segment filenames when use_localtime
            /// </summary>
            [Description("Include segment duration in segment filenames when use_localtime")]
            second_level_segment_duration = 1024,

            /// <summary>
            /// Include segment size in segment filenames when use_localtime
            /// </summary>
            [Description("Include segment size in segment filenames when use_localtime")]
            second_level_segment_size = 2048,

            /// <summary>
            /// Reload keyinfo file periodically for re-keying
            /// </summary>
            [Description("Reload keyinfo file periodically for re-keying")]
            periodic_rekey = 4096,

            /// <summary>
            /// Add EXT-X-INDEPENDENT-SEGMENTS, whenever applicable
            /// </summary>
            [Description("Add EXT-X-INDEPENDENT-SEGMENTS, whenever applicable")]
            independent_segments = 8192,

            /// <summary>
            /// Add EXT-X-I-FRAMES-ONLY, whenever applicable
            /// </summary>
            [Description("Add EXT-X-I-FRAMES-ONLY, whenever applicable")]
            iframes_only = 16384,

        }

        public enum hls_playlist_typeEnum
        {

            /// <summary>
            /// EVENT playlist
            /// </summary>
            [Description("EVENT playlist")]
            @event = 1,

            /// <summary>
            /// VOD playlist
            /// </summary>
            [Description("VOD playlist")]
            vod = 2

        }

        /// <summary>
        /// Values for hls_start_number_source, declared in the same order as the definition's
        /// EnumValueCollection, where epoch_us (3) comes before datetime (2). The property casts by
        /// number, so the order does not affect the stored value.
        /// </summary>
        public enum hls_start_number_sourceEnum
        {

            /// <summary>
            /// Start_number value (default)
            /// </summary>
            [Description("Start_number value (default)")]
            generic = 0,

            /// <summary>
            /// Seconds since epoch
            /// </summary>
            [Description("Seconds since epoch")]
            epoch = 1,

            /// <summary>
            /// Microseconds since epoch
            /// </summary>
            [Description("Microseconds since epoch")]
            epoch_us = 3,

            /// <summary>
            /// Current datetime as YYYYMMDDhhmmss
            /// </summary>
            [Description("Current datetime as YYYYMMDDhhmmss")]
            datetime = 2

        }

        #endregion

    }
}
