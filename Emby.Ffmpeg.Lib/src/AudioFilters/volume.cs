/*
 * Describes the volume audio filter: one input pin and one output pin, both named "default" at
 * index 0, each accepting FLT or FLTP. These pins, the threading, timeline and command flags, and
 * a static option table are passed to AudioFilterBase. Typed nullable properties map precision,
 * eval, replaygain, replaygain_preamp and replaygain_noclip onto the Options store by string key.
 * Enum properties cast between the stored int? and the nested enums, whose numbers mirror the
 * option table.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    [Serializable]
    public sealed class volume : AudioFilterBase
    {

        private const AvOptionFlags ConstFlags1 = AvOptionFlags.AudioParam | AvOptionFlags.Filtering;
        private const string        ConstKey          = "volume";
        private const string        ConstDescription  = "Change input volume";

        /// <summary>
        /// Input and output list the same two float formats, so the filter declares no
        /// sample-format change between its pins.
        /// </summary>
        private static readonly InputPin[]  ConstInputs = new InputPin[]
        {
            new AudioInputPin("default", 0, SampleFormats.FLT, SampleFormats.FLTP),
        };

        private static readonly OutputPin[] ConstOutputs = new OutputPin[]
        {
            new AudioOutputPin("default", 0, SampleFormats.FLT, SampleFormats.FLTP),
        };

        private const bool ConstSliceThreading = false;
        /// <summary>
        /// Timeline support, in FFmpeg's sense, lets the filter be switched on and off per frame
        /// through its enable expression. Slice threading and runtime commands are declared off.
        /// </summary>
        private const bool ConstTimeline       = true;
        private const bool ConstCommands       = false;

        public volume() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions) { }

        /// <summary>
        /// Defaults and ranges: precision 1 (float) within 0 to 2, eval 0 (once) within 0 to 1,
        /// replaygain 0 (drop) within 0 to 3, replaygain_preamp 0 within -15 to 15, and
        /// replaygain_noclip true. The volume expression string has a null default.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefString ("volume", "set volume adjustment expression", null, AvOptionFlags.AudioParam | AvOptionFlags.Filtering),
            new OptionDefEnum   ("precision", "select mathematical precision", 1, AvOptionFlags.AudioParam | AvOptionFlags.Filtering, 0, 2, null, new EnumValueCollection
            {
                { 0, "fixed", "select 8-bit fixed-point", AvOptionFlags.AudioParam | AvOptionFlags.Filtering },
                { 1, "float", "select 32-bit floating-point", AvOptionFlags.AudioParam | AvOptionFlags.Filtering },
                { 2, "double", "select 64-bit floating-point", AvOptionFlags.AudioParam | AvOptionFlags.Filtering }
            }),
            new OptionDefEnum   ("eval", "specify when to evaluate expressions", 0, AvOptionFlags.AudioParam | AvOptionFlags.Filtering, 0, 1, null, new EnumValueCollection
            {
                { 0, "once", "eval volume expression once", AvOptionFlags.AudioParam | AvOptionFlags.Filtering },
                { 1, "frame", "eval volume expression per-frame", AvOptionFlags.AudioParam | AvOptionFlags.Filtering }
            }),
            new OptionDefEnum   ("replaygain", "Apply replaygain side data when present", 0, AvOptionFlags.AudioParam | AvOptionFlags.Filtering, 0, 3, null, new EnumValueCollection
            {
                { 0, "drop", "replaygain side data is dropped", AvOptionFlags.AudioParam | AvOptionFlags.Filtering },
                { 1, "ignore", "replaygain side data is ignored", AvOptionFlags.AudioParam | AvOptionFlags.Filtering },
                { 2, "track", "track gain is preferred", AvOptionFlags.AudioParam | AvOptionFlags.Filtering },
                { 3, "album", "album gain is preferred", AvOptionFlags.AudioParam | AvOptionFlags.Filtering }
            }),
            new OptionDefDouble ("replaygain_preamp", "Apply replaygain pre-amplification", 0d, AvOptionFlags.AudioParam | AvOptionFlags.Filtering, -15d, 15d),
            new OptionDefBool   ("replaygain_noclip", "Apply replaygain clipping prevention", true, "True", AvOptionFlags.AudioParam | AvOptionFlags.Filtering)
        };

        /// <summary>
        /// DefaultValue(1) selects float precision, matching the table default.
        /// </summary>
        [DefaultValue(1)]
        [Description("Select mathematical precision")]

        public      precisionEnum?      precision
        {
            get => (precisionEnum?)Options.Int["precision"];
            set => Options.Int["precision"] = (int?)value;
        }

        /// <summary>
        /// The @ prefix is required because fixed, float and double are C# keywords, and it lets
        /// the member names match the option's value names.
        /// </summary>
        public enum precisionEnum : int
        {
            [Description("Select 8-bit fixed-point")]
            @fixed      = 0,

            [Description("Select 32-bit floating-point")]
            @float      = 1,

            [Description("Select 64-bit floating-point")]
            @double     = 2,
        }

        /// <summary>
        /// Defaults to 0, once. Per the option text, frame evaluates the volume expression on every
        /// frame.
        /// </summary>
        [DefaultValue(0)]
        [Description("Specify when to evaluate expressions")]

        public      evalEnum?           eval
        {
            get => (evalEnum?)Options.Int["eval"];
            set => Options.Int["eval"] = (int?)value;
        }

        public enum evalEnum : int
        {
            [Description("Eval volume expression once")]
            once        = 0,

            [Description("Eval volume expression per-frame")]
            frame       = 1,
        }

        /// <summary>
        /// Defaults to 0, drop. Track and album choose which replaygain value is preferred when
        /// side data is present.
        /// </summary>
        [DefaultValue(0)]
        [Description("Apply replaygain side data when present")]

        public      replaygainEnum?     replaygain
        {
            get => (replaygainEnum?)Options.Int["replaygain"];
            set => Options.Int["replaygain"] = (int?)value;
        }

        public enum replaygainEnum : int
        {
            [Description("Replaygain side data is dropped")]
            drop        = 0,

            [Description("Replaygain side data is ignored")]
            ignore      = 1,

            [Description("Track gain is preferred")]
            track       = 2,

            [Description("Album gain is preferred")]
            album       = 3,
        }

        /// <summary>
        /// The -15 to 15 range is held in the option definition; this setter passes the value
        /// straight to the option store.
        /// </summary>
        [DefaultValue(0)]
        [Description("Apply replaygain pre-amplification")]

        public      double?             replaygain_preamp
        {
            get => Options.Double["replaygain_preamp"];
            set => Options.Double["replaygain_preamp"] = value;
        }

        /// <summary>
        /// Defaults to true, matching the table entry.
        /// </summary>
        [DefaultValue(true)]
        [Description("Apply replaygain clipping prevention")]

        public      bool?               replaygain_noclip
        {
            get => Options.Bool["replaygain_noclip"];
            set => Options.Bool["replaygain_noclip"] = value;
        }
    }
}
