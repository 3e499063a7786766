/*
 * Describes the speechnorm audio filter to the rest of the library. It gives a key and a
 * description, one planar float or double audio input with a matching output, and capability
 * flags. It also builds a static table of option definitions that the constructor hands to the
 * base class. Every option is declared twice, once under a long name and once under a
 * single-letter alias, with the same help, default, flags and range. Typed properties read and
 * write the instance's Options store under exactly those string keys, so a property's name, its
 * definition name and its store key must stay in step.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Media.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using AVIOContext = Emby.Ffmpeg.Model.UnmanagedWrappers.AVIOContext;

// ReSharper disable once CheckNamespace


namespace Emby.Ffmpeg.Lib.AudioFilters
{
    /// <summary>
    /// Speech Normalizer
    /// </summary>
    [Serializable]
    public sealed class speechnorm : AudioFilterBase
    {
        /// <summary>
        /// Every one of the eighteen option definitions below uses this value. The OR marks each
        /// option as an audio parameter used during filtering, so changing it here changes all
        /// options at once.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.AudioParam |
                                                  AvOptionFlags.Filtering;

        /// <summary>
        /// filter_name
        /// </summary>
        private const string ConstKey = "speechnorm";

        /// <summary>
        /// Passed to the base constructor as the filter description. The class summary repeats the
        /// same text, but no code reads the summary.
        /// </summary>
        private const string ConstDescription = "Speech Normalizer";

        /// <summary>
        /// The filter has a single input pin, named "default", and it lists only the two planar
        /// floating-point formats. Packed or integer sample formats are not among the formats this
        /// pin declares it accepts.
        /// </summary>
        private static readonly InputPin[] ConstInputs =
            {
                new AudioInputPin(
                        name: "default",
                        avmediaType: AVIOContext.AVMediaType.Audio,
                        supportedSampleFormats: new[]
                            {
                                SampleFormats.FltPlanar,
                                SampleFormats.DblPlanar
                            })
            };

        /// <summary>
        /// The output pin copies the input pin's name and format list, so the filter is described
        /// as keeping the same sample format from input to output.
        /// </summary>
        private static readonly OutputPin[] ConstOutputs =
            {
                new AudioOutputPin(
                        name: "default",
                        avmediaType: AVIOContext.AVMediaType.Audio,
                        supportedSampleFormats: new[]
                            {
                                SampleFormats.FltPlanar,
                                SampleFormats.DblPlanar
                            })
            };

        /// <summary>
        /// Passed to the base constructor; the filter is not declared as supporting slice
        /// threading.
        /// </summary>
        private const bool ConstSliceThreading = false;
        /// <summary>
        /// Declares timeline support and is passed to the base as the timeline flag.
        /// </summary>
        private const bool ConstTimeline = true;
        /// <summary>
        /// Declares no runtime command support, so the options are described only as set-up values
        /// and not as changeable through commands.
        /// </summary>
        private const bool ConstCommands = false;

        /// <summary>
        /// speechnorm
        /// </summary>
        public speechnorm()
            : base(
                key: ConstKey,
                description: ConstDescription,
                inputs: ConstInputs,
                outputs: ConstOutputs,
                sliceThreading: ConstSliceThreading,
                timeline: ConstTimeline,
                commands: ConstCommands,
                options:OptionDefinitions)
        {
        }

        /// <summary>
        /// Define Options
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } =
            new OptionDefCollection
                {
                    new OptionDefDouble(
                        name: "peak",
                        help: "set the peak value",
                        defval: 0.95,
                        flags: ConstFlags1,
                        min: 0,
                        max: 1),

                    new OptionDefDouble(
                        name: "p",
                        help: "set the peak value",
                        defval: 0.95,
                        flags: ConstFlags1,
                        min: 0,
                        max: 1),

                    new OptionDefDouble(
                        name: "expansion",
                        help: "set the max expansion factor",
                        defval: 2,
                        flags: ConstFlags1,
                        min: 1,
                        max: 50),

                    new OptionDefDouble(
                        name: "e",
                        help: "set the max expansion factor",
                        defval: 2,
                        flags: ConstFlags1,
                        min: 1,
                        max: 50),

                    new OptionDefDouble(
                        name: "compression",
                        help: "set the max compression factor",
                        defval: 2,
                        flags: ConstFlags1,
                        min: 1,
                        max: 50),

                    new OptionDefDouble(
                        name: "c",
                        help: "set the max compression factor",
                        defval: 2,
                        flags: ConstFlags1,
                        min: 1,
                        max: 50),

                    new OptionDefDouble(
                        name: "threshold",
                        help: "set the threshold value",
                        defval: 0.0,
                        flags: ConstFlags1,
                        min: 0,
                        max: 1),

                    new OptionDefDouble(
                        name: "t",
                        help: "set the threshold value",
                        defval: 0.0,
                        flags: ConstFlags1,
                        min: 0,
                        max: 1),

                    new OptionDefDouble(
                        name: "raise",
                        help: "set the expansion raising amount",
                        defval: 0.001,
                        flags: ConstFlags1,
                        min: 0,
                        max: 1),

                    new OptionDefDouble(
                        name: "r",
                        help: "set the expansion raising amount",
                        defval: 0.001,
                        flags: ConstFlags1,
                        min: 0,
                        max: 1),

                    new OptionDefDouble(
                        name: "fall",
                        help: "set the compression raising amount",
                        defval: 0.001,
                        flags: ConstFlags1,
                        min: 0,
                        max: 1),

                    new OptionDefDouble(
                        name: "f",
                        help: "set the compression raising amount",
                        defval: 0.001,
                        flags: ConstFlags1,
                        min: 0,
                        max: 1),

                    new OptionDefString(
                        name: "channels",
                        help: "set channels to filter",
                        defval: null,
                        flags: ConstFlags1),

                    new OptionDefString(
                        name: "h",
                        help: "set channels to filter",
                        defval: null,
                        flags: ConstFlags1),

                    new OptionDefBool(
                        name: "invert",
                        help: "set inverted filtering",
                        defval: false,
                        defvalDescription: "False",
                        flags: ConstFlags1),

                    new OptionDefBool(
                        name: "i",
                        help: "set inverted filtering",
                        defval: false,
                        defvalDescription: "False",
                        flags: ConstFlags1),

                    new OptionDefBool(
                        name: "link",
                        help: "set linked channels filtering",
                        defval: false,
                        defvalDescription: "False",
                        flags: ConstFlags1),

                    new OptionDefBool(
                        name: "l",
                        help: "set linked channels filtering",
                        defval: false,
                        defvalDescription: "False",
                        flags: ConstFlags1)
                };

        #region Options

        /// <summary>
        /// Set the peak value
        /// </summary>
        [Description("Set the peak value")]
        [DefaultValue(0.95)]
        public double? peak
        {
            // Reads the "peak" entry, whose definition allows 0 to 1 with a default of 0.95. "p"
            // is a separate key in the store, and this getter reads only "peak".
            get => Options.Double["peak"];
            // Passes the value, including null, unchanged to the store under "peak". This setter
            // does not check the value against the definition's min and max.
            set => Options.Double["peak"] = value;
        }

        /// <summary>
        /// Set the peak value
        /// </summary>
        [Description("Set the peak value")]
        [DefaultValue(0.95)]
        public double? p
        {
            // Alias of peak, backed by its own "p" entry. A caller who sets both peak and p writes
            // two separate store keys.
            get => Options.Double["p"];
            set => Options.Double["p"] = value;
        }

        /// <summary>
        /// Set the max expansion factor
        /// </summary>
        [Description("Set the max expansion factor")]
        [DefaultValue(2)]
        public double? expansion
        {
            // Reads "expansion", defined from 1 to 50 with a default of 2. A value of 1 is the
            // lowest the definition allows.
            get => Options.Double["expansion"];
            set => Options.Double["expansion"] = value;
        }

        /// <summary>
        /// Set the max expansion factor
        /// </summary>
        [Description("Set the max expansion factor")]
        [DefaultValue(2)]
        public double? e
        {
            // Single-letter alias of expansion, stored under "e" with the same 1 to 50 range and
            // default of 2.
            get => Options.Double["e"];
            set => Options.Double["e"] = value;
        }

        /// <summary>
        /// Set the max compression factor
        /// </summary>
        [Description("Set the max compression factor")]
        [DefaultValue(2)]
        public double? compression
        {
            // Reads "compression", which has the same 1 to 50 range and default of 2 as expansion
            // but is a separate key.
            get => Options.Double["compression"];
            set => Options.Double["compression"] = value;
        }

        /// <summary>
        /// Set the max compression factor
        /// </summary>
        [Description("Set the max compression factor")]
        [DefaultValue(2)]
        public double? c
        {
            get => Options.Double["c"];
            // Alias of compression; this setter writes only the "c" key.
            set => Options.Double["c"] = value;
        }

        /// <summary>
        /// Set the threshold value
        /// </summary>
        [Description("Set the threshold value")]
        [DefaultValue(0)]
        public double? threshold
        {
            // Reads "threshold", defined from 0 to 1 with a default of 0.0. The DefaultValue
            // attribute gives the integer 0, which is the same amount.
            get => Options.Double["threshold"];
            set => Options.Double["threshold"] = value;
        }

        /// <summary>
        /// Set the threshold value
        /// </summary>
        [Description("Set the threshold value")]
        [DefaultValue(0)]
        public double? t
        {
            // Alias of threshold under key "t".
            get => Options.Double["t"];
            set => Options.Double["t"] = value;
        }

        /// <summary>
        /// Set the expansion raising amount
        /// </summary>
        [Description("Set the expansion raising amount")]
        [DefaultValue(0.001)]
        public double? raise
        {
            // Reads "raise", with a range of 0 to 1 and a default of 0.001. The definition's help
            // text links it to expansion.
            get => Options.Double["raise"];
            set => Options.Double["raise"] = value;
        }

        /// <summary>
        /// Set the expansion raising amount
        /// </summary>
        [Description("Set the expansion raising amount")]
        [DefaultValue(0.001)]
        public double? r
        {
            // Alias of raise under key "r".
            get => Options.Double["r"];
            set => Options.Double["r"] = value;
        }

        /// <summary>
        /// Set the compression raising amount
        /// </summary>
        [Description("Set the compression raising amount")]
        [DefaultValue(0.001)]
        public double? fall
        {
            // Reads "fall", with a range of 0 to 1 and a default of 0.001. Its help text names
            // compression, pairing it with the compression factor the way raise is paired with
            // expansion.
            get => Options.Double["fall"];
            set => Options.Double["fall"] = value;
        }

        /// <summary>
        /// Set the compression raising amount
        /// </summary>
        [Description("Set the compression raising amount")]
        [DefaultValue(0.001)]
        public double? f
        {
            // Alias of fall under key "f". The letter follows the long name, not the wording of
            // the help text.
            get => Options.Double["f"];
            set => Options.Double["f"] = value;
        }

        /// <summary>
        /// Set channels to filter
        /// </summary>
        [Description("Set channels to filter")]
        [DefaultValue(null)]
        public string channels
        {
            // Reads the "channels" string entry, whose definition has a null default and no range.
            // The text goes to and from the store unchanged and is not parsed or checked here.
            get => Options.String["channels"];
            set => Options.String["channels"] = value;
        }

        /// <summary>
        /// Set channels to filter
        /// </summary>
        [Description("Set channels to filter")]
        [DefaultValue(null)]
        public string h
        {
            // Alias of channels under key "h". In this class the letter c is already used by the
            // compression alias.
            get => Options.String["h"];
            set => Options.String["h"] = value;
        }

        /// <summary>
        /// Set inverted filtering
        /// </summary>
        [Description("Set inverted filtering")]
        [DefaultValue(false)]
        public bool? invert
        {
            // Reads the "invert" flag, defined with a default of false and no range.
            get => Options.Bool["invert"];
            set => Options.Bool["invert"] = value;
        }

        /// <summary>
        /// Set inverted filtering
        /// </summary>
        [Description("Set inverted filtering")]
        [DefaultValue(false)]
        public bool? i
        {
            // Alias of invert under key "i". Like the other bool properties, it is nullable, and
            // its setter passes null to the store unchanged.
            get => Options.Bool["i"];
            set => Options.Bool["i"] = value;
        }

        /// <summary>
        /// Set linked channels filtering
        /// </summary>
        [Description("Set linked channels filtering")]
        [DefaultValue(false)]
        public bool? link
        {
            // Reads the "link" flag, whose default is false.
            get => Options.Bool["link"];
            set => Options.Bool["link"] = value;
        }

        /// <summary>
        /// Set linked channels filtering
        /// </summary>
        [Description("Set linked channels filtering")]
        [DefaultValue(false)]
        public bool? l
        {
            // Alias of link under key "l", the last of the nine long-name and alias pairs. Adding
            // an option means adding a definition to OptionDefinitions and a property that uses
            // the identical key.
            get => Options.Bool["l"];
            set => Options.Bool["l"] = value;
        }

        #endregion
    }
}
