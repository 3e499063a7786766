/*
 * Describes an audio-input filter named "agraphmonitor" that emits video, and exposes its settings
 * as typed properties over the Options store inherited from AudioFilterBase. The static
 * OptionDefinitions collection declares every option's name, type, default and limits, and the
 * constructor hands it to the base together with the key, description and pins. Each property
 * reads and writes one entry keyed by its exact option name. Enum properties are stored as ints
 * and flag properties as strings produced by FlagsConverter. Long names and their short aliases
 * (size/s, opacity/o, mode/m, flags/f, rate/r) use separate keys, so setting one never changes the
 * other.
 */
#pragma warning disable 1591,1573,1712
using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using System;
using System.ComponentModel;
using System.Drawing;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    /// <summary>
    /// <para>Show various filtergraph stats.</para>
    /// </summary>
    [Serializable]
    public sealed class agraphmonitor : AudioFilterBase
    {
        /// <summary>
        /// Every option is tagged with this one mask. VideoParam applies because the options shape
        /// the video output rather than the audio input.
        /// </summary>
        const AvOptionFlags ConstFlags1 = AvOptionFlags.Filtering | AvOptionFlags.VideoParam;
        /// <summary>
        /// The key is the name the base receives as the filter's identity. It must match the filter
        /// name exactly, because no other mapping is shown here.
        /// </summary>
        const string ConstKey = "agraphmonitor";
        const string ConstDescription = "Show various filtergraph stats";
        /// <summary>
        /// Declares one audio input pin at index 0 that accepts every sample format in
        /// AllSampleFormats. The input places no format restriction on the audio it receives.
        /// </summary>
        static readonly InputPin[] ConstInputs = { new AudioInputPin("default", 0, AllSampleFormats) };
        /// <summary>
        /// Declares the single output as a video pin at index 0 that offers only rgba. Anything
        /// downstream of this filter must accept or convert from that colour format.
        /// </summary>
        static readonly OutputPin[] ConstOutputs = { new VideoOutputPin("default", 0, new[] { ColorFormats.rgba }) };

        /// <summary>
        /// These three constants record the filter's capabilities. The constructor passes literal
        /// false values in their place, so editing a constant alone does not change what the base
        /// class receives.
        /// </summary>
        const bool ConstSliceThreading = false;
        const bool ConstTimeline = false;
        const bool ConstCommands = false;

        /// <summary>
        /// Hands the shared static OptionDefinitions to the base. Every instance therefore
        /// describes the same option set, and only the values held in Options differ per instance.
        /// </summary>
        public agraphmonitor() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, false, false, false, OptionDefinitions)
        {
        }
#pragma warning restore 1591     //documentation

        /// <summary>
        /// The numeric values here must equal the integers in the "mode" EnumValueCollection,
        /// because the mode property casts the stored int straight to this enum. For example,
        /// setting mode to compact stores 1, and a stored 1 reads back as compact. A stored int
        /// outside 0 and 1 would still cast but would match no named member.
        /// </summary>
        public enum modeEnum
        {
            [Description("The full value")]
            full = 0,
            [Description("The compact value")]
            compact = 1,
        }
        /// <summary>
        /// Mirrors modeEnum for the short alias "m". The m property reads and writes its own "m"
        /// entry, so it is typed separately even though the values are identical.
        /// </summary>
        public enum mEnum
        {
            [Description("The full value")]
            full = 0,
            [Description("The compact value")]
            compact = 1,
        }
        /// <summary>
        /// Each member is a distinct power of two, so any combination can be held in one value and
        /// tested bit by bit. The names match the strings in the "flags" FlagValueCollection, which
        /// is how FlagsConverter can move between the enum and the stored string form.
        /// </summary>
        [Flags]
        public enum flagsEnum
        {
            /// <summary>
            /// Zero means no flag is set. A flags property left unset reads as null rather than
            /// none, because its DefaultValue is null.
            /// </summary>
            [Description("No flag is set")]
            none = 0,
            [Description("The queue value")]
            queue = 1,
            [Description("The frame_count_in value")]
            frame_count_in = 2,
            [Description("The frame_count_out value")]
            frame_count_out = 4,
            [Description("The frame_count_delta value")]
            frame_count_delta = 8,
            [Description("The pts value")]
            pts = 16,
            [Description("The pts_delta value")]
            pts_delta = 32,
            [Description("The time value")]
            time = 64,
            [Description("The time_delta value")]
            time_delta = 128,
            [Description("The timebase value")]
            timebase = 256,
            [Description("The format value")]
            format = 512,
            [Description("The size value")]
            size = 1024,
            [Description("The rate value")]
            rate = 2048,
            [Description("The eof value")]
            eof = 4096,
            [Description("The sample_count_in value")]
            sample_count_in = 8192,
            [Description("The sample_count_out value")]
            sample_count_out = 16384,
            /// <summary>
            /// The highest bit is 32768, which is 2 to the 15th power. The sixteen named bits
            /// therefore together form the mask 65535.
            /// </summary>
            [Description("The sample_count_delta value")]
            sample_count_delta = 32768,
        }
        /// <summary>
        /// Duplicates flagsEnum member for member for the short alias "f". Any bit added to one of
        /// these two enums needs the same name added to both FlagValueCollections, otherwise that
        /// name has no matching entry in the definitions.
        /// </summary>
        [Flags]
        public enum fEnum
        {
            [Description("No flag is set")]
            none = 0,
            [Description("The queue value")]
            queue = 1,
            [Description("The frame_count_in value")]
            frame_count_in = 2,
            [Description("The frame_count_out value")]
            frame_count_out = 4,
            [Description("The frame_count_delta value")]
            frame_count_delta = 8,
            [Description("The pts value")]
            pts = 16,
            [Description("The pts_delta value")]
            pts_delta = 32,
            [Description("The time value")]
            time = 64,
            [Description("The time_delta value")]
            time_delta = 128,
            [Description("The timebase value")]
            timebase = 256,
            [Description("The format value")]
            format = 512,
            [Description("The size value")]
            size = 1024,
            [Description("The rate value")]
            rate = 2048,
            [Description("The eof value")]
            eof = 4096,
            [Description("The sample_count_in value")]
            sample_count_in = 8192,
            [Description("The sample_count_out value")]
            sample_count_out = 16384,
            [Description("The sample_count_delta value")]
            sample_count_delta = 32768,
        }
        /// <summary>
        /// This collection is static and built once, and each option appears twice, under its long
        /// name and its alias, with the same type, default and limits. Opacity defaults to 0.9, and
        /// the trailing 0 and 1 bound it to that range. Mode defaults to 0, which is full, within
        /// the range 0 to 1. Size, flags and rate default to null, which leaves them unset. The
        /// flag lists give names only, with no numbers, so the enum bit values are fixed solely by
        /// flagsEnum and fEnum.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } =
            new OptionDefCollection
            {
                new OptionDefImageSize("size", "set monitor size", null, ConstFlags1),
                new OptionDefImageSize("s", "set monitor size", null, ConstFlags1),
                new OptionDefFloat("opacity", "set video opacity", 0.9, ConstFlags1, 0, 1),
                new OptionDefFloat("o", "set video opacity", 0.9, ConstFlags1, 0, 1),
                new OptionDefEnum("mode", "set mode", 0, ConstFlags1, 0, 1, null,
                    new EnumValueCollection
                    {
                        { 0, "full", null, ConstFlags1 },
                        { 1, "compact", null, ConstFlags1 }
                    }),
                new OptionDefEnum("m", "set mode", 0, ConstFlags1, 0, 1, null,
                    new EnumValueCollection
                    {
                        { 0, "full", null, ConstFlags1 },
                        { 1, "compact", null, ConstFlags1 }
                    }),
                new OptionDefFlags("flags", "set flags", null, ConstFlags1,
                    new FlagValueCollection
                    {
                        { "queue", null, ConstFlags1 },
                        { "frame_count_in", null, ConstFlags1 },
                        { "frame_count_out", null, ConstFlags1 },
                        { "frame_count_delta", null, ConstFlags1 },
                        { "pts", null, ConstFlags1 },
                        { "pts_delta", null, ConstFlags1 },
                        { "time", null, ConstFlags1 },
                        { "time_delta", null, ConstFlags1 },
                        { "timebase", null, ConstFlags1 },
                        { "format", null, ConstFlags1 },
                        { "size", null, ConstFlags1 },
                        { "rate", null, ConstFlags1 },
                        { "eof", null, ConstFlags1 },
                        { "sample_count_in", null, ConstFlags1 },
                        { "sample_count_out", null, ConstFlags1 },
                        { "sample_count_delta", null, ConstFlags1 }
                    }),
                new OptionDefFlags("f", "set flags", null, ConstFlags1,
                    new FlagValueCollection
                    {
                        { "queue", null, ConstFlags1 },
                        { "frame_count_in", null, ConstFlags1 },
                        { "frame_count_out", null, ConstFlags1 },
                        { "frame_count_delta", null, ConstFlags1 },
                        { "pts", null, ConstFlags1 },
                        { "pts_delta", null, ConstFlags1 },
                        { "time", null, ConstFlags1 },
                        { "time_delta", null, ConstFlags1 },
                        { "timebase", null, ConstFlags1 },
                        { "format", null, ConstFlags1 },
                        { "size", null, ConstFlags1 },
                        { "rate", null, ConstFlags1 },
                        { "eof", null, ConstFlags1 },
                        { "sample_count_in", null, ConstFlags1 },
                        { "sample_count_out", null, ConstFlags1 },
                        { "sample_count_delta", null, ConstFlags1 }
                    }),
                new OptionDefVideoRate("rate", "set video rate", null, ConstFlags1),
                new OptionDefVideoRate("r", "set video rate", null, ConstFlags1),
                };
        #region Option Properties
        /// <summary>
        /// <para>Set monitor size</para>
        /// <para>Default value: null</para>
        /// <para>Argument is a AvOptionTypes.ImageSize value</para>
        /// </summary>
        [Description("Set monitor size")]
        [DefaultValue(null)]
        public Size? size { get { return Options.ImageSize["size"]; } set { Options.ImageSize["size"] = value; } }

        /// <summary>
        /// <para>Set monitor size</para>
        /// <para>Default value: null</para>
        /// <para>Argument is a AvOptionTypes.ImageSize value</para>
        /// </summary>
        [Description("Set monitor size")]
        [DefaultValue(null)]
        public Size? s { get { return Options.ImageSize["s"]; } set { Options.ImageSize["s"] = value; } }

        /// <summary>
        /// <para>Set video opacity</para>
        /// <para>Default value: 0.9</para>
        /// <para>Argument is a AvOptionTypes.Float value</para>
        /// </summary>
        [Description("Set video opacity")]
        [DefaultValue(0.9)]
        public float? opacity { get { return Options.Float["opacity"]; } set { Options.Float["opacity"] = value; } }

        /// <summary>
        /// <para>Set video opacity</para>
        /// <para>Default value: 0.9</para>
        /// <para>Argument is a AvOptionTypes.Float value</para>
        /// </summary>
        [Description("Set video opacity")]
        [DefaultValue(0.9)]
        public float? o { get { return Options.Float["o"]; } set { Options.Float["o"] = value; } }

        /// <summary>
        /// <para>Set mode</para>
        /// <para>Default value: 0</para>
        /// <para>Argument is a AvOptionTypes.Int value</para>
        /// </summary>
        [Description("Set mode")]
        [DefaultValue(0)]
        public modeEnum? mode { get { var val = Options.Int["mode"]; return val == null ? (modeEnum?)null : (modeEnum)val; } set { Options.Int["mode"] = (int?)value; } }

        /// <summary>
        /// <para>Set mode</para>
        /// <para>Default value: 0</para>
        /// <para>Argument is a AvOptionTypes.Int value</para>
        /// </summary>
        [Description("Set mode")]
        [DefaultValue(0)]
        public mEnum? m { get { var val = Options.Int["m"]; return val == null ? (mEnum?)null : (mEnum)val; } set { Options.Int["m"] = (int?)value; } }

        /// <summary>
        /// <para>Set flags</para>
        /// <para>Default value: null</para>
        /// <para>Argument is a AvOptionTypes.Flags value</para>
        /// </summary>
        [Description("Set flags")]
        [DefaultValue(null)]
        public flagsEnum? flags { get => FlagsConverter.ParseAsFlags<flagsEnum>(Options.Flags["flags"]); set => Options.Flags["flags"] = FlagsConverter.ToFlagsString(value); }

        /// <summary>
        /// <para>Set flags</para>
        /// <para>Default value: null</para>
        /// <para>Argument is a AvOptionTypes.Flags value</para>
        /// </summary>
        [Description("Set flags")]
        [DefaultValue(null)]
        public fEnum? f { get => FlagsConverter.ParseAsFlags<fEnum>(Options.Flags["f"]); set => Options.Flags["f"] = FlagsConverter.ToFlagsString(value); }

        /// <summary>
        /// <para>Set video rate</para>
        /// <para>Default value: null</para>
        /// <para>Argument is a AvOptionTypes.VideoRate value</para>
        /// </summary>
        [Description("Set video rate")]
        [DefaultValue(null)]
        public Rational? rate { get { return Options.VideoRate["rate"]; } set { Options.VideoRate["rate"] = value; } }

        /// <summary>
        /// <para>Set video rate</para>
        /// <para>Default value: null</para>
        /// <para>Argument is a AvOptionTypes.VideoRate value</para>
        /// </summary>
        [Description("Set video rate")]
        [DefaultValue(null)]
        public Rational? r { get { return Options.VideoRate["r"]; } set { Options.VideoRate["r"] = value; } }
        #endregion Option Properties
#pragma warning disable 1591     //documentation
    }
}
