/*
 * Describes a set of ffmpeg command-line options (overwrite behaviour, filter threading, sync
 * methods, timestamp handling, diagnostics and hardware devices) and exposes each as a typed
 * property. One static definition collection lists each option's key, value kind, description and
 * flag bits, and every instance hands that collection to its base class. Option values live in
 * typed stores inherited from the base (Void, Int, Float, String, FilePath, Duration, Flags),
 * indexed by key. Each property finds its key with nameof, so a property's name is the key it
 * reads and writes. The two nested enums give named values for vsync and abort_on.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Options;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.Options
{
    /// <summary>
    /// Sealing means every instance is built through the one constructor below and so always
    /// carries the same definition list; OptionDefinitions is static, so it is not part of an
    /// instance's serialized state.
    /// </summary>
    [Serializable]
    public sealed class GlobalOptions : GlobalOptionsCore
    {
        /// <summary>
        /// Named flag combinations reused by the definitions and enum values below. Encoding alone
        /// marks filter_threads, filter_complex_threads, max_error_rate and the print_graphs file
        /// and format options; adding VideoParam marks bits_per_raw_sample, adding AudioParam marks
        /// vol, Encoding plus Filtering marks 17 of the 26 options that take a value, and Filtering
        /// plus VideoParam marks vstats_file and vstats_version. OptionDefVoid entries are built
        /// without a flags argument.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.None;
        private const AvOptionFlags ConstFlags2 = AvOptionFlags.Encoding;
        private const AvOptionFlags ConstFlags3 = AvOptionFlags.Encoding | AvOptionFlags.VideoParam;
        private const AvOptionFlags ConstFlags4 = AvOptionFlags.Encoding | AvOptionFlags.AudioParam;
        private const AvOptionFlags ConstFlags5 = AvOptionFlags.Encoding | AvOptionFlags.Filtering;
        private const AvOptionFlags ConstFlags6 = AvOptionFlags.Encoding | AvOptionFlags.Filtering | AvOptionFlags.VideoParam;

        /// <summary>
        /// Every instance passes the same static list to the base class, so all instances describe
        /// the same option set; no state is kept in this class itself.
        /// </summary>
        public GlobalOptions() : base(OptionDefinitions)
        {
        }

        /// <summary>
        /// Built once by the static initializer and shared by every instance. The definition type
        /// of each entry fixes the store its property uses: Void for OptionDefVoid, Int for
        /// OptionDefInt and for OptionDefEnum (with an enum cast), Float, String, FilePath and
        /// Duration for their namesakes, and Flags for OptionDefFlags. Keys equal property names,
        /// so renaming one without the other makes the property address a different key than its
        /// definition.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefVoid(
                key: "y",
                description: "overwrite output files"
            ),
            new OptionDefVoid(
                key: "n",
                description: "never overwrite output files"
            ),
            new OptionDefVoid(
                key: "ignore_unknown",
                description: "Ignore unknown stream types"
            ),
            new OptionDefInt(
                key: "filter_threads",
                description: "number of non-complex filter threads",
                flags: ConstFlags2
            ),
            new OptionDefInt(
                key: "filter_complex_threads",
                description: "number of threads for -filter_complex",
                flags: ConstFlags2
            ),
            new OptionDefVoid(
                key: "stats",
                description: "print progress report during encoding"
            ),
            new OptionDefFloat(
                key: "max_error_rate",
                description: "ratio of errors (0.0: no errors, 1.0: 100% errors) above which ffmpeg returns an error instead of success. [maximum error rate]",
                flags: ConstFlags2
            ),
            new OptionDefInt(
                key: "bits_per_raw_sample",
                description: "set the number of bits per raw sample [number]",
                flags: ConstFlags3
            ),
            new OptionDefInt(
                key: "vol",
                description: "change audio volume (256=normal)  [volume]",
                flags: ConstFlags4
            ),
            new OptionDefVoid(
                key: "print_graphs",
                description: "prints filtergraph details to stdout"
            ),
            new OptionDefFilePath(
                key: "print_graphs_file",
                description: "writes graph details to a file [filename]",
                flags: ConstFlags2
            ),
            new OptionDefString(
                key: "print_graphs_format",
                description: "set the output printing format (available formats are: default, compact, csv, flat, ini, json, xml) [format]",
                flags: ConstFlags2
            ),
            new OptionDefVoid(
                key: "copy_unknown",
                description: "Copy unknown stream types"
            ),
            new OptionDefVoid(
                key: "benchmark",
                description: "add timings for benchmarking"
            ),
            new OptionDefVoid(
                key: "benchmark_all",
                description: "add timings for each task"
            ),
            new OptionDefString(
                key: "progress",
                description: "write program-readable progress information [url]",
                flags: ConstFlags5
            ),
            new OptionDefVoid(
                key: "stdin",
                description: "enable or disable interaction on standard input"
            ),
            new OptionDefDuration(
                key: "timelimit",
                description: "set max runtime in seconds [limit]",
                flags: ConstFlags5
            ),
            new OptionDefVoid(
                key: "dump",
                description: "dump each input packet"
            ),
            new OptionDefVoid(
                key: "hex",
                description: "when dumping packets, also dump the payload"
            ),
            new OptionDefEnum(
                key: "vsync",
                description: "video sync method",
                defaultValue: (int) vsyncEnum.auto,
                flags: ConstFlags5,
                values: new EnumValueCollection
                {
                    {
                        (int) vsyncEnum.auto,
                        "auto",
                        "Chooses between cfr and vfr depending on muxer capabilities. This is the default method.",
                        ConstFlags5
                    },
                    {
                        (int) vsyncEnum.passthrough,
                        "passthrough",
                        "Each frame is passed with its timestamp from the demuxer to the muxer",
                        ConstFlags5
                    },
                    {
                        (int) vsyncEnum.cfr,
                        "cfr",
                        "Frames will be duplicated and dropped to achieve exactly the requested constant frame rate",
                        ConstFlags5
                    },
                    {
                        (int) vsyncEnum.vfr,
                        "vfr",
                        "Frames are passed through with their timestamp or dropped so as to prevent 2 frames from having the same timestamp",
                        ConstFlags5
                    },
                    {
                        (int) vsyncEnum.drop,
                        "drop",
                        "As passthrough but destroys all timestamps, making the muxer generate fresh timestamps based on frame-rate",
                        ConstFlags5
                    }
                }
            ),
            new OptionDefFloat(
                key: "frame_drop_threshold",
                description: "frame drop threshold",
                flags: ConstFlags5
            ),
            new OptionDefInt(
                key: "async",
                description: "audio sync method",
                flags: ConstFlags5
            ),
            new OptionDefFloat(
                key: "adrift_threshold",
                description: "audio drift threshold [threshold]",
                flags: ConstFlags5
            ),
            new OptionDefVoid(
                key: "copyts",
                description: "copy timestamps"
            ),
            new OptionDefVoid(
                key: "start_at_zero",
                description: "shift input timestamps to start at 0 when using copyts"
            ),
            new OptionDefInt(
                key: "copytb",
                description: "copy input stream time base when stream copying [mode]",
                flags: ConstFlags5
            ),
            new OptionDefFloat(
                key: "dts_delta_threshold",
                description: "timestamp discontinuity delta threshold [threshold]",
                flags: ConstFlags5
            ),
            new OptionDefFloat(
                key: "dts_error_threshold",
                description: "timestamp error delta threshold [threshold]",
                flags: ConstFlags5
            ),
            new OptionDefVoid(
                key: "xerror",
                description: "exit on error [error]"
            ),
            new OptionDefFlags(
                key: "abort_on",
                description: "abort on the specified condition flags [flags]",
                flags: ConstFlags5,
                values: new FlagValueCollection
                {
                    {
                        "empty_output",
                        "No packets were passed to the muxer, the output is empty.",
                        ConstFlags5
                    }
                }
            ),
            new OptionDefString(
                key: "filter_complex",
                description: "create a complex filtergraph [graph_description]",
                flags: ConstFlags5
            ),
            new OptionDefString(
                key: "filter_complex_script",
                description: "read complex filtergraph description from a file [filename]",
                flags: ConstFlags5
            ),
            new OptionDefVoid(
                key: "debug_ts",
                description: "print timestamp debugging info"
            ),
            new OptionDefVoid(
                key: "intra",
                description: "deprecated use -g 1"
            ),
            new OptionDefVoid(
                key: "deinterlace",
                description: "this option is deprecated, use the yadif filter instead"
            ),
            new OptionDefVoid(
                key: "psnr",
                description: "calculate PSNR of compressed frames"
            ),
            new OptionDefVoid(
                key: "vstats",
                description: "dump video coding statistics to file"
            ),
            new OptionDefFilePath(
                key: "vstats_file",
                description: "dump video coding statistics to file [file]",
                flags: ConstFlags6
            ),
            new OptionDefInt(
                key: "vstats_version",
                description: "Version of the vstats format to use.",
                flags: ConstFlags6
            ),
            new OptionDefVoid(
                key: "qphist",
                description: "show QP histogram"
            ),
            new OptionDefString(
                key: "videotoolbox_pixfmt",
                description: "",
                flags: ConstFlags5
            ),
            new OptionDefString(
                key: "vaapi_device",
                description: "set VAAPI hardware device (DRM path or X11 display name) [device]",
                flags: ConstFlags5
            ),
            new OptionDefString(
                key: "qsv_device",
                description: "set QSV hardware device (DirectX adapter index, DRM path or X11 display name) [device]",
                flags: ConstFlags5
            ),
            new OptionDefVoid(
                key: "qsv_use_dx11",
                description: "use D3D11VA with QSV [device]"
            ),
            new OptionDefString(
                key: "init_hw_device",
                description: "initialise hardware device [args]",
                flags: ConstFlags5
            ),
            new OptionDefString(
                key: "filter_hw_device",
                description: "set hardware device used when filtering [device]",
                flags: ConstFlags5
            )
        };

        /// <summary>
        /// Void options take no argument and surface as bool; both accessors go through the Void
        /// store under "y", the same string as its definition key.
        /// </summary>
        [Description("Overwrite output files")]
        public bool y
        {
            get => Void[nameof(y)];
            set => Void[nameof(y)] = value;
        }

        [Description("Never overwrite output files")]
        public bool n
        {
            get => Void[nameof(n)];
            set => Void[nameof(n)] = value;
        }

        [Description("Ignore unknown stream types")]
        public bool ignore_unknown
        {
            get => Void[nameof(ignore_unknown)];
            set => Void[nameof(ignore_unknown)] = value;
        }

        /// <summary>
        /// Int options are int?, so null is a distinct setting from zero; the value passes to and
        /// from the Int store unchanged.
        /// </summary>
        [Description("Number of non-complex filter threads")]
        public int? filter_threads
        {
            get => Int[nameof(filter_threads)];
            set => Int[nameof(filter_threads)] = value;
        }

        [Description("Number of threads for -filter_complex")]
        public int? filter_complex_threads
        {
            get => Int[nameof(filter_complex_threads)];
            set => Int[nameof(filter_complex_threads)] = value;
        }

        [Description("Print progress report during encoding")]
        public bool stats
        {
            get => Void[nameof(stats)];
            set => Void[nameof(stats)] = value;
        }

        /// <summary>
        /// The 0.0 to 1.0 bounds exist only in the description text; neither accessor checks the
        /// range, so any float, negative values included, reaches the store.
        /// </summary>
        [Description(
            "Ratio of errors (0.0: no errors, 1.0: 100% errors) above which ffmpeg returns an error instead of success. [maximum error rate]")]
        public float? max_error_rate
        {
            get => Float[nameof(max_error_rate)];
            set => Float[nameof(max_error_rate)] = value;
        }

        [Description("Set the number of bits per raw sample [number]")]
        public int? bits_per_raw_sample
        {
            get => Int[nameof(bits_per_raw_sample)];
            set => Int[nameof(bits_per_raw_sample)] = value;
        }

        /// <summary>
        /// No scaling happens here: setting 512 stores 512 and setting 256 stores 256.
        /// </summary>
        [Description("Change audio volume (256=normal)  [volume]")]
        public int? vol
        {
            get => Int[nameof(vol)];
            set => Int[nameof(vol)] = value;
        }

        [Description("Prints filtergraph details to stdout")]
        public bool print_graphs
        {
            get => Void[nameof(print_graphs)];
            set => Void[nameof(print_graphs)] = value;
        }

        /// <summary>
        /// Goes through FilePath because its definition is OptionDefFilePath, whereas
        /// print_graphs_format below is an OptionDefString and goes through String.
        /// </summary>
        [Description("Writes graph details to a file [filename]")]
        public string print_graphs_file
        {
            get => FilePath[nameof(print_graphs_file)];
            set => FilePath[nameof(print_graphs_file)] = value;
        }

        /// <summary>
        /// The setter accepts any string; the format names listed in the description are not
        /// checked here.
        /// </summary>
        [Description(
            "Set the output printing format (available formats are: default, compact, csv, flat, ini, json, xml) [format]")]
        public string print_graphs_format
        {
            get => String[nameof(print_graphs_format)];
            set => String[nameof(print_graphs_format)] = value;
        }

        [Description("Copy unknown stream types")]
        public bool copy_unknown
        {
            get => Void[nameof(copy_unknown)];
            set => Void[nameof(copy_unknown)] = value;
        }

        [Description("Add timings for benchmarking")]
        public bool benchmark
        {
            get => Void[nameof(benchmark)];
            set => Void[nameof(benchmark)] = value;
        }

        [Description("Add timings for each task")]
        public bool benchmark_all
        {
            get => Void[nameof(benchmark_all)];
            set => Void[nameof(benchmark_all)] = value;
        }

        /// <summary>
        /// Defined with OptionDefString, so even a path given here goes through the String store
        /// rather than FilePath.
        /// </summary>
        [Description("Write program-readable progress information [url]")]
        public string progress
        {
            get => String[nameof(progress)];
            set => String[nameof(progress)] = value;
        }

        [Description("Enable or disable interaction on standard input")]
        public bool stdin
        {
            get => Void[nameof(stdin)];
            set => Void[nameof(stdin)] = value;
        }

        /// <summary>
        /// The TimeSpan is stored unchanged: TimeSpan.FromSeconds(90) goes into the Duration store
        /// as a 90-second TimeSpan, not as the number 90.
        /// </summary>
        [Description("Set max runtime in seconds [limit]")]
        public TimeSpan? timelimit
        {
            get => Duration[nameof(timelimit)];
            set => Duration[nameof(timelimit)] = value;
        }

        [Description("Dump each input packet")]
        public bool dump
        {
            get => Void[nameof(dump)];
            set => Void[nameof(dump)] = value;
        }

        /// <summary>
        /// hex and dump are separate keys; setting hex does not set dump in this class.
        /// </summary>
        [Description("When dumping packets, also dump the payload")]
        public bool hex
        {
            get => Void[nameof(hex)];
            set => Void[nameof(hex)] = value;
        }

        /// <summary>
        /// Stored as the enum's underlying number in the Int store: cfr stores 1, drop stores 255,
        /// and null stays null through the nullable casts. The getter casts back without checking,
        /// so a stored 7 comes back as a vsyncEnum value with no named member. DefaultValue(-1),
        /// vsyncEnum.auto and the definition's defaultValue hold the same number; keep all three in
        /// step.
        /// </summary>
        [Description("Video sync method")]
        [DefaultValue(-1)]
        public vsyncEnum? vsync
        {
            get => (vsyncEnum?) Int[nameof(vsync)];
            set => Int[nameof(vsync)] = (int?) value;
        }

        [Description("Frame drop threshold")]
        public float? frame_drop_threshold
        {
            get => Float[nameof(frame_drop_threshold)];
            set => Float[nameof(frame_drop_threshold)] = value;
        }

        /// <summary>
        /// A plain int with no enum; which sync method numbers are valid is not checked here.
        /// </summary>
        [Description("Audio sync method")]
        public int? async
        {
            get => Int[nameof(async)];
            set => Int[nameof(async)] = value;
        }

        [Description("Audio drift threshold [threshold]")]
        public float? adrift_threshold
        {
            get => Float[nameof(adrift_threshold)];
            set => Float[nameof(adrift_threshold)] = value;
        }

        [Description("Copy timestamps")]
        public bool copyts
        {
            get => Void[nameof(copyts)];
            set => Void[nameof(copyts)] = value;
        }

        /// <summary>
        /// start_at_zero is its own key; setting it does not set copyts in this class.
        /// </summary>
        [Description("Shift input timestamps to start at 0 when using copyts")]
        public bool start_at_zero
        {
            get => Void[nameof(start_at_zero)];
            set => Void[nameof(start_at_zero)] = value;
        }

        /// <summary>
        /// The mode is a plain int stored as given, with no named values.
        /// </summary>
        [Description("Copy input stream time base when stream copying [mode]")]
        public int? copytb
        {
            get => Int[nameof(copytb)];
            set => Int[nameof(copytb)] = value;
        }

        [Description("Timestamp discontinuity delta threshold [threshold]")]
        public float? dts_delta_threshold
        {
            get => Float[nameof(dts_delta_threshold)];
            set => Float[nameof(dts_delta_threshold)] = value;
        }

        [Description("Timestamp error delta threshold [threshold]")]
        public float? dts_error_threshold
        {
            get => Float[nameof(dts_error_threshold)];
            set => Float[nameof(dts_error_threshold)] = value;
        }

        [Description("Exit on error [error]")]
        public bool xerror
        {
            get => Void[nameof(xerror)];
            set => Void[nameof(xerror)] = value;
        }

        /// <summary>
        /// Kept as a string in the Flags store: each get passes that string through
        /// ParseAsFlags&lt;abort_onEnum&gt; and each set passes the enum through
        /// ToFlagsString&lt;abort_onEnum&gt;, so conversion happens on every access. The member
        /// name empty_output is the same text as the only value in the definition's
        /// FlagValueCollection.
        /// </summary>
        [Description("Abort on the specified condition flags [flags]")]
        public abort_onEnum? abort_on
        {
            get => Flags[nameof(abort_on)].ParseAsFlags<abort_onEnum>();
            set => Flags[nameof(abort_on)] = value.ToFlagsString<abort_onEnum>();
        }

        [Description("Create a complex filtergraph [graph_description]")]
        public string filter_complex
        {
            get => String[nameof(filter_complex)];
            set => String[nameof(filter_complex)] = value;
        }

        /// <summary>
        /// Although its value names a file, its definition is OptionDefString, so it goes through
        /// String rather than FilePath; moving it to FilePath would mean changing the definition
        /// type too.
        /// </summary>
        [Description("Read complex filtergraph description from a file [filename]")]
        public string filter_complex_script
        {
            get => String[nameof(filter_complex_script)];
            set => String[nameof(filter_complex_script)] = value;
        }

        [Description("Print timestamp debugging info")]
        public bool debug_ts
        {
            get => Void[nameof(debug_ts)];
            set => Void[nameof(debug_ts)] = value;
        }

        /// <summary>
        /// Kept as an ordinary switch; nothing in this class turns it into -g 1, and deinterlace
        /// below is likewise not turned into a filter.
        /// </summary>
        [Description("Deprecated use -g 1")]
        public bool intra
        {
            get => Void[nameof(intra)];
            set => Void[nameof(intra)] = value;
        }

        [Description("This option is deprecated, use the yadif filter instead")]
        public bool deinterlace
        {
            get => Void[nameof(deinterlace)];
            set => Void[nameof(deinterlace)] = value;
        }

        [Description("Calculate PSNR of compressed frames")]
        public bool psnr
        {
            get => Void[nameof(psnr)];
            set => Void[nameof(psnr)] = value;
        }

        /// <summary>
        /// The vstats switch and vstats_file are separate keys in separate stores; setting one does
        /// not set the other.
        /// </summary>
        [Description("Dump video coding statistics to file")]
        public bool vstats
        {
            get => Void[nameof(vstats)];
            set => Void[nameof(vstats)] = value;
        }

        /// <summary>
        /// Shares the Encoding, Filtering and VideoParam flags with vstats_version below.
        /// </summary>
        [Description("Dump video coding statistics to file [file]")]
        public string vstats_file
        {
            get => FilePath[nameof(vstats_file)];
            set => FilePath[nameof(vstats_file)] = value;
        }

        [Description("Version of the vstats format to use.")]
        public int? vstats_version
        {
            get => Int[nameof(vstats_version)];
            set => Int[nameof(vstats_version)] = value;
        }

        [Description("Show QP histogram")]
        public bool qphist
        {
            get => Void[nameof(qphist)];
            set => Void[nameof(qphist)] = value;
        }

        [Description("The videotoolbox_pixfmt")]
        public string videotoolbox_pixfmt
        {
            get => String[nameof(videotoolbox_pixfmt)];
            set => String[nameof(videotoolbox_pixfmt)] = value;
        }

        [Description("Set VAAPI hardware device (DRM path or X11 display name) [device]")]
        public string vaapi_device
        {
            get => String[nameof(vaapi_device)];
            set => String[nameof(vaapi_device)] = value;
        }

        [Description("Set QSV hardware device (DirectX adapter index, DRM path or X11 display name) [device]")]
        public string qsv_device
        {
            get => String[nameof(qsv_device)];
            set => String[nameof(qsv_device)] = value;
        }

        [Description("Use D3D11VA with QSV [device]")]
        public bool qsv_use_dx11
        {
            get => Void[nameof(qsv_use_dx11)];
            set => Void[nameof(qsv_use_dx11)] = value;
        }

        /// <summary>
        /// Holds one device-initialisation argument string; a second one goes through
        /// init_hw_device2.
        /// </summary>
        [Description("Initialise hardware device [args]")]
        public string init_hw_device
        {
            get => String[nameof(init_hw_device)];
            set => String[nameof(init_hw_device)] = value;
        }

        /// <summary>
        /// A second hardware device (e.g. one derived from the first for filtering); ffmpeg takes -init_hw_device more
        /// than once, so it is written as another -init_hw_device.
        /// </summary>
        public string init_hw_device2
        {
            // No entry in OptionDefinitions has the key init_hw_device2 and the property carries
            // no Description attribute; it is the only property in this class without a matching
            // definition.
            get => String[nameof(init_hw_device2)];
            set => String[nameof(init_hw_device2)] = value;
        }

        /// <summary>
        /// Stored as a plain string; nothing here checks that it names a device set through
        /// init_hw_device or init_hw_device2.
        /// </summary>
        [Description("Set hardware device used when filtering [device]")]
        public string filter_hw_device
        {
            get => String[nameof(filter_hw_device)];
            set => String[nameof(filter_hw_device)] = value;
        }

        /// <summary>
        /// Bit flags: none is 0 so an empty set has a name, and empty_output is 1 &lt;&lt; 0 = 1. A
        /// further condition needs the next free bit, 1 &lt;&lt; 1 = 2, plus an entry of the same
        /// name in the abort_on FlagValueCollection.
        /// </summary>
        [Flags]
        public enum abort_onEnum
        {
            [Description("No flag is set")]
            none = 0,

            [Description("No packets were passed to the muxer, the output is empty.")]
            empty_output = 1 << 0
        }

        /// <summary>
        /// These numbers are what the Int store holds for vsync, and the definition's
        /// EnumValueCollection casts the same members, so a new member must be added in both
        /// places.
        /// </summary>
        public enum vsyncEnum
        {
            [Description(
                "Chooses between cfr and vfr depending on muxer capabilities. This is the default method.")]
            auto = -1,

            [Description("Each frame is passed with its timestamp from the demuxer to the muxer")]
            passthrough = 0,

            [Description(
                "Frames will be duplicated and dropped to achieve exactly the requested constant frame rate")]
            cfr = 1,

            [Description(
                "Frames are passed through with their timestamp or dropped so as to prevent 2 frames from having the same timestamp")]
            vfr = 2,

            /// <summary>
            /// 0xff is 255, so the numbering jumps after vfr at 2; a stored 3 maps to no named
            /// member.
            /// </summary>
            [Description(
                "As passthrough but destroys all timestamps, making the muxer generate fresh timestamps based on frame-rate")]
            drop = 0xff
        }
    }
}
