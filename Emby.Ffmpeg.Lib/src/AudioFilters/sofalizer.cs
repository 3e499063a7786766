/*
 * Describes the sofalizer audio filter as a typed object whose option values live in the Options
 * store of AudioFilterBase. One input pin and one output pin, both named default, accept FLT and
 * FLTP sample formats. The static option collection gives each setting its default, flags and
 * range. The constructor passes that collection to the base class with the filter's key,
 * description, pins and capability flags. Each property reads and writes the store entry keyed by
 * its own name via nameof, using the Float, Int, Bool or String store that matches the option's
 * type; the type option is stored as an integer and cast to typeEnum.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    /// <summary>
    /// AudioFilter sofalizer = SOFAlizer (Spatially Oriented Format for Acoustics)
    /// </summary>
    [Serializable]
    public sealed class sofalizer : AudioFilterBase
    {
        /// <summary>
        /// Pairs Filtering with AudioParam, the same combination written out in each option
        /// definition below.
        /// </summary>
        const AvOptionFlags ConstFlags1 = AvOptionFlags.Filtering | AvOptionFlags.AudioParam;

        /// <summary>
        /// Filter name handed first to the base constructor.
        /// </summary>
        const string ConstKey = "sofalizer";

        const string ConstDescription = "SOFAlizer (Spatially Oriented Format for Acoustics)";

        /// <summary>
        /// A single audio input named default that accepts interleaved float (FLT) or planar float
        /// (FLTP) samples.
        /// </summary>
        static readonly InputPin[] ConstInputs =
        {
            new AudioInputPin(
                "default",
                0,
                new[] { SampleFormats.FLT, SampleFormats.FLTP }),
        };

        /// <summary>
        /// The output pin declares the same name and the same two sample formats as the input.
        /// </summary>
        static readonly OutputPin[] ConstOutputs =
        {
            new AudioOutputPin(
                "default",
                0,
                new[] { SampleFormats.FLT, SampleFormats.FLTP }),
        };

        /// <summary>
        /// This is the only capability flag set to true for this filter, and it reaches the base
        /// constructor as the slice-threading argument.
        /// </summary>
        const bool ConstSliceThreading = true;

        /// <summary>
        /// Timeline and command support are both declared false.
        /// </summary>
        const bool ConstTimeline = false;

        const bool ConstCommands = false;

        // ConstOptionDefs
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefString(
                "sofa",
                "sofa filename",
                null,
                AvOptionFlags.Filtering | AvOptionFlags.AudioParam),
            new OptionDefFloat(
                "gain",
                "set gain in dB",
                0,
                AvOptionFlags.Filtering | AvOptionFlags.AudioParam,
                -20,
                40),
            new OptionDefFloat(
                "rotation",
                "set rotation",
                0,
                AvOptionFlags.Filtering | AvOptionFlags.AudioParam,
                -360,
                360),
            new OptionDefFloat(
                "elevation",
                "set elevation",
                0,
                AvOptionFlags.Filtering | AvOptionFlags.AudioParam,
                -90,
                90),
            new OptionDefFloat(
                "radius",
                "set radius",
                1,
                AvOptionFlags.Filtering | AvOptionFlags.AudioParam,
                0,
                5),
            new OptionDefEnum(
                "type",
                "set processing",
                1,
                AvOptionFlags.Filtering | AvOptionFlags.AudioParam,
                0,
                1,
                null,
                new EnumValueCollection
                {
                    { 0, "time", "time domain", AvOptionFlags.Filtering | AvOptionFlags.AudioParam },
                    { 1, "freq", "frequency domain", AvOptionFlags.Filtering | AvOptionFlags.AudioParam },
                }),
            new OptionDefString(
                "speakers",
                "set speaker custom positions",
                null,
                AvOptionFlags.Filtering | AvOptionFlags.AudioParam),
            new OptionDefFloat(
                "lfegain",
                "set lfe gain",
                0,
                AvOptionFlags.Filtering | AvOptionFlags.AudioParam,
                -20,
                40),
            new OptionDefInt(
                "framesize",
                "set frame size",
                1024,
                AvOptionFlags.Filtering | AvOptionFlags.AudioParam,
                1024,
                96000),
            new OptionDefBool(
                "normalize",
                "normalize IRs",
                true,
                "True",
                AvOptionFlags.Filtering | AvOptionFlags.AudioParam),
            new OptionDefBool(
                "interpolate",
                "interpolate IRs from neighbors",
                false,
                "False",
                AvOptionFlags.Filtering | AvOptionFlags.AudioParam),
            new OptionDefBool(
                "minphase",
                "minphase IRs",
                false,
                "False",
                AvOptionFlags.Filtering | AvOptionFlags.AudioParam),
            new OptionDefFloat(
                "anglestep",
                "set neighbor search angle step",
                0.5,
                AvOptionFlags.Filtering | AvOptionFlags.AudioParam,
                0.01,
                10.0),
            new OptionDefFloat(
                "radstep",
                "set neighbor search radius step",
                0.01,
                AvOptionFlags.Filtering | AvOptionFlags.AudioParam,
                0.01,
                1.0),
        };

        /// <summary>
        /// Hands key, description, pins, the three capability flags and the shared static
        /// OptionDefinitions to AudioFilterBase in that order.
        /// </summary>
        public sofalizer() : base(
            ConstKey,
            ConstDescription,
            ConstInputs,
            ConstOutputs,
            ConstSliceThreading,
            ConstTimeline,
            ConstCommands,
            OptionDefinitions)
        {
        }

        //Setup options

        /// <summary>
        /// Sofa filename
        /// </summary>
        [Description("Sofa filename")]
        public String sofa
        {
            // The definition gives no default (null), and the property carries no DefaultValue
            // attribute.
            get => Options.String[nameof(sofa)];
            set => Options.String[nameof(sofa)] = value;
        }

        /// <summary>
        /// Set gain in dB
        /// </summary>
        [Description("Set gain in dB")]
        [DefaultValue(0)]
        public Single? gain
        {
            // Gain is defined in dB from -20 to 40 with a default of 0; the setter itself passes
            // any float through without a range check.
            get => Options.Float[nameof(gain)];
            set => Options.Float[nameof(gain)] = value;
        }

        /// <summary>
        /// Set rotation
        /// </summary>
        [Description("Set rotation")]
        [DefaultValue(0)]
        public Single? rotation
        {
            // Rotation is bounded from -360 to 360 in the definition, with a default of 0.
            get => Options.Float[nameof(rotation)];
            set => Options.Float[nameof(rotation)] = value;
        }

        /// <summary>
        /// Set elevation
        /// </summary>
        [Description("Set elevation")]
        [DefaultValue(0)]
        public Single? elevation
        {
            // Elevation is bounded from -90 to 90 in the definition, with a default of 0.
            get => Options.Float[nameof(elevation)];
            set => Options.Float[nameof(elevation)] = value;
        }

        /// <summary>
        /// Set radius
        /// </summary>
        [Description("Set radius")]
        [DefaultValue(1)]
        public Single? radius
        {
            // Radius runs from 0 to 5 and defaults to 1.
            get => Options.Float[nameof(radius)];
            set => Options.Float[nameof(radius)] = value;
        }

        /// <summary>
        /// Set processing
        /// </summary>
        [Description("Set processing")]
        [DefaultValue(1)]
        public typeEnum? type
        {
            // Stored as an integer and cast to typeEnum. The definition lists 0 as time and 1 as
            // freq with a range of 0 to 1, so the default of 1 reads as freq.
            get => (typeEnum?)Options.Int[nameof(type)];
            // The enum's numbers must stay equal to the values in the definition's
            // EnumValueCollection, because only the integer is stored.
            set => Options.Int[nameof(type)] = (Int32?)value;
        }

        /// <summary>
        /// Set speaker custom positions
        /// </summary>
        [Description("Set speaker custom positions")]
        public String speakers
        {
            // Like sofa, this string option has a null default and no DefaultValue attribute.
            get => Options.String[nameof(speakers)];
            set => Options.String[nameof(speakers)] = value;
        }

        /// <summary>
        /// Set lfe gain
        /// </summary>
        [Description("Set lfe gain")]
        [DefaultValue(0)]
        public Single? lfegain
        {
            // The LFE gain uses the same -20 to 40 range and default of 0 as gain.
            get => Options.Float[nameof(lfegain)];
            set => Options.Float[nameof(lfegain)] = value;
        }

        /// <summary>
        /// Set frame size
        /// </summary>
        [Description("Set frame size")]
        [DefaultValue(1024)]
        public Int32? framesize
        {
            // The default of 1024 is also the lowest allowed frame size, and the upper bound is
            // 96000.
            get => Options.Int[nameof(framesize)];
            set => Options.Int[nameof(framesize)] = value;
        }

        /// <summary>
        /// Normalize IRs
        /// </summary>
        [Description("Normalize IRs")]
        [DefaultValue(true)]
        public Boolean? normalize
        {
            // Bool definitions carry both a bool default and its text form, which here are true
            // and "True".
            get => Options.Bool[nameof(normalize)];
            set => Options.Bool[nameof(normalize)] = value;
        }

        /// <summary>
        /// Interpolate IRs from neighbors
        /// </summary>
        [Description("Interpolate IRs from neighbors")]
        [DefaultValue(false)]
        public Boolean? interpolate
        {
            // Defaults to false, and the definition's text form is "False".
            get => Options.Bool[nameof(interpolate)];
            set => Options.Bool[nameof(interpolate)] = value;
        }

        /// <summary>
        /// Minphase IRs
        /// </summary>
        [Description("Minphase IRs")]
        [DefaultValue(false)]
        public Boolean? minphase
        {
            // Defaults to false, like interpolate.
            get => Options.Bool[nameof(minphase)];
            set => Options.Bool[nameof(minphase)] = value;
        }

        /// <summary>
        /// Set neighbor search angle step
        /// </summary>
        [Description("Set neighbor search angle step")]
        [DefaultValue(0.5)]
        public Single? anglestep
        {
            // The angle step runs from 0.01 to 10.0, with a default of 0.5.
            get => Options.Float[nameof(anglestep)];
            set => Options.Float[nameof(anglestep)] = value;
        }

        /// <summary>
        /// Set neighbor search radius step
        /// </summary>
        [Description("Set neighbor search radius step")]
        [DefaultValue(0.01)]
        public Single? radstep
        {
            // The default of 0.01 equals the minimum, and the maximum is 1.0.
            get => Options.Float[nameof(radstep)];
            set => Options.Float[nameof(radstep)] = value;
        }

        //Setup enums

        /// <summary>
        /// Set processing
        /// </summary>
        public enum typeEnum
        {
            /// <summary>
            /// Time domain
            /// </summary>
            [Description("Time domain")]
            time = 0,

            /// <summary>
            /// Frequency domain
            /// </summary>
            [Description("Frequency domain")]
            freq = 1,
        }
    }
}
