/*
 * Models the sidechaingate audio filter. It has a "main" input (index 0) and a "sidechain" input
 * (index 1), both accepting only double-precision samples, and one double-precision "default"
 * output. Timeline support is on; slice threading and commands are off. The static
 * OptionDefinitions collection gives each option's key, default and allowed range, and the
 * constructor passes it to AudioFilterBase along with the key, description and pin arrays. Static
 * initializers finish before any instance constructor runs, so the base call always receives
 * filled arrays and definitions. Each public property is a typed view onto the base class's
 * Options store, using the same key string as its definition; the three enum-valued options go
 * through the Int store.
 */
#pragma warning disable 1591

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    using System;
    using System.Runtime.CompilerServices;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using Emby.Ffmpeg.Linq;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Filters;
    using Emby.Ffmpeg.Model.Features.Filters.Collections;
    using Emby.Ffmpeg.Model.Features.Filters.Options.Collections;
    using Emby.Ffmpeg.Model.Features.Filters.Options.Definitions;
    using Emby.Ffmpeg.Model.Features.Filters.Pins;
    using Emby.Ffmpeg.Model.Features.Graphs;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;
    using Emby.Media.Model.Enums;

    /// <summary>
    /// Class sidechaingate.
    /// Implements the <see cref="Emby.Ffmpeg.Model.Features.Filters.AudioFilterBase" />
    /// </summary>
    /// <seealso cref="Emby.Ffmpeg.Model.Features.Filters.AudioFilterBase" />
    [Serializable]
    public sealed class sidechaingate
        : AudioFilterBase
    {
        /// <summary>
        /// The constant flags1
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Filtering | AvOptionFlags.AudioParam;

        /// <summary>
        /// The constant key
        /// </summary>
        private const string ConstKey = "sidechaingate";

        /// <summary>
        /// The constant description
        /// </summary>
        private const string ConstDescription = "Audio sidechain gate";

        /// <summary>
        /// The constant inputs
        /// </summary>
        private static readonly InputPin[] ConstInputs = new InputPin[]
        {
            new AudioInputPin(@"main", 0, new []
            {
                SampleFormats.Dbl
            }),
            new AudioInputPin(@"sidechain", 1, new []
            {
                SampleFormats.Dbl
            }),
        };

        /// <summary>
        /// The constant outputs
        /// </summary>
        private static readonly OutputPin[] ConstOutputs = new OutputPin[]
        {
            new AudioOutputPin(@"default", 0, new []
            {
                SampleFormats.Dbl
            }),
        };

        /// <summary>
        /// The constant slice theading
        /// </summary>
        private const bool ConstSliceThreading = false;

        /// <summary>
        /// The constant timeline
        /// </summary>
        private const bool ConstTimeline = true;

        /// <summary>
        /// The constant commands
        /// </summary>
        private const bool ConstCommands = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="sidechaingate" /> class.
        /// </summary>
        public sidechaingate()
            : base(
                constKey: ConstKey,
                constDescription: ConstDescription,
                constInputs: ConstInputs,
                constOutputs: ConstOutputs,
                constSliceThreading: ConstSliceThreading,
                constTimeline: ConstTimeline,
                constCommands: ConstCommands,
                optionDefinitions: OptionDefinitions)
        {
        }

        /// <summary>
        /// Gets the definition of the filter's options.
        /// </summary>
        /// <value>The filter's option definitions.</value>
        public static OptionDefCollection OptionDefinitions { get; } =
            new OptionDefCollection
            {
                new OptionDefDouble(
                    key: @"level_in",
                    constDescription: @"set input level",
                    defaultValue: 1,
                    constFlags: AvOptionFlags.Filtering | AvOptionFlags.AudioParam,
                    min: 0.015625,
                    max: 64),
                new OptionDefEnum(
                    key: @"mode",
                    constDescription: @"set mode",
                    defaultValue: 0,
                    constFlags: AvOptionFlags.Filtering | AvOptionFlags.AudioParam,
                    min: 0,
                    max: 1,
                    constEnumType: null,
                    enumOptionDefinitions: new EnumValueCollection
                    {
                        { 0, @"downward", null, AvOptionFlags.Filtering | AvOptionFlags.AudioParam },
                        { 1, @"upward", null, AvOptionFlags.Filtering | AvOptionFlags.AudioParam },
                    }),
                new OptionDefDouble(
                    key: @"range",
                    constDescription: @"set max gain reduction",
                    defaultValue: 0.06125,
                    constFlags: AvOptionFlags.Filtering | AvOptionFlags.AudioParam,
                    min: 0,
                    max: 1),
                new OptionDefDouble(
                    key: @"threshold",
                    constDescription: @"set threshold",
                    defaultValue: 0.125,
                    constFlags: AvOptionFlags.Filtering | AvOptionFlags.AudioParam,
                    min: 0,
                    max: 1),
                new OptionDefDouble(
                    key: @"ratio",
                    constDescription: @"set ratio",
                    defaultValue: 2,
                    constFlags: AvOptionFlags.Filtering | AvOptionFlags.AudioParam,
                    min: 1,
                    max: 9000),
                new OptionDefDouble(
                    key: @"attack",
                    constDescription: @"set attack",
                    defaultValue: 20,
                    constFlags: AvOptionFlags.Filtering | AvOptionFlags.AudioParam,
                    min: 0.01,
                    max: 9000),
                new OptionDefDouble(
                    key: @"release",
                    constDescription: @"set release",
                    defaultValue: 250,
                    constFlags: AvOptionFlags.Filtering | AvOptionFlags.AudioParam,
                    min: 0.01,
                    max: 9000),
                new OptionDefDouble(
                    key: @"makeup",
                    constDescription: @"set makeup gain",
                    defaultValue: 1,
                    constFlags: AvOptionFlags.Filtering | AvOptionFlags.AudioParam,
                    min: 1,
                    max: 64),
                new OptionDefDouble(
                    key: @"knee",
                    constDescription: @"set knee",
                    defaultValue: 2.82843,
                    constFlags: AvOptionFlags.Filtering | AvOptionFlags.AudioParam,
                    min: 1,
                    max: 8),
                new OptionDefEnum(
                    key: @"detection",
                    constDescription: @"set detection",
                    defaultValue: 1,
                    constFlags: AvOptionFlags.Filtering | AvOptionFlags.AudioParam,
                    min: 0,
                    max: 1,
                    constEnumType: null,
                    enumOptionDefinitions: new EnumValueCollection
                    {
                        { 0, @"peak", null, AvOptionFlags.Filtering | AvOptionFlags.AudioParam },
                        { 1, @"rms", null, AvOptionFlags.Filtering | AvOptionFlags.AudioParam },
                    }),
                new OptionDefEnum(
                    key: @"link",
                    constDescription: @"set link",
                    defaultValue: 0,
                    constFlags: AvOptionFlags.Filtering | AvOptionFlags.AudioParam,
                    min: 0,
                    max: 1,
                    constEnumType: null,
                    enumOptionDefinitions: new EnumValueCollection
                    {
                        { 0, @"average", null, AvOptionFlags.Filtering | AvOptionFlags.AudioParam },
                        { 1, @"maximum", null, AvOptionFlags.Filtering | AvOptionFlags.AudioParam },
                    }),
                new OptionDefDouble(
                    key: @"level_sc",
                    constDescription: @"set sidechain gain",
                    defaultValue: 1,
                    constFlags: AvOptionFlags.Filtering | AvOptionFlags.AudioParam,
                    min: 0.015625,
                    max: 64),
            };

        /// <summary>
        /// Set input level
        /// </summary>
        /// <value>The level_in.</value>
        [DefaultValue(1)]
        [Description(@"Set input level")]
        public double? level_in
        {
            // Reads and writes "level_in" in the Double store, matching the first OptionDefDouble
            // entry. That definition allows 0.015625 to 64 (1/64 to 64), with 1 as the default,
            // which the DefaultValue attribute repeats.
            get
            {
                // Returns whatever the store holds for the key. This getter does not replace a
                // null with the 1 from the DefaultValue attribute.
                return this.Options.Double[@"level_in"];
            }
            set
            {
                // Writes the value as given. Nothing here clamps it to the 0.015625..64 range
                // listed in the definition, and a null value is passed straight to the store.
                this.Options.Double[@"level_in"] = value;
            }
        }

        /// <summary>
        /// Set mode
        /// </summary>
        /// <value>The mode.</value>
        [DefaultValue(modeEnum.downward)]
        [Description(@"Set mode")]
        public modeEnum? mode
        {
            // mode is kept as an integer, where 0 means downward and 1 means upward. These numbers
            // match both the definition's EnumValueCollection and the underlying values of the
            // nested modeEnum.
            get
            {
                // Casting int? to modeEnum? turns null into null and any integer into an enum
                // value without checking that the value is defined. A stored 2 would come back as
                // (modeEnum)2 rather than throwing.
                return (modeEnum?)this.Options.Int[@"mode"];
            }
            set
            {
                // The reverse cast stores the enum's underlying number: upward is written as 1,
                // and null stays null.
                this.Options.Int[@"mode"] = (int?)value;
            }
        }

        /// <summary>
        /// Enumeration of the modeEnum
        /// </summary>
        public enum modeEnum
        {
            /// <summary>
            /// The downward value
            /// </summary>
            [Description(@"The downward value")]
            downward = 0,

            /// <summary>
            /// The upward value
            /// </summary>
            [Description(@"The upward value")]
            upward = 1,
        }

        /// <summary>
        /// Set max gain reduction
        /// </summary>
        /// <value>The range.</value>
        [DefaultValue(0.06125)]
        [Description(@"Set max gain reduction")]
        public double? range
        {
            // range uses the Double store under "range". Its definition allows 0 to 1, and its
            // default of 0.06125 is the same in the definition and the attribute.
            get
            {
                return this.Options.Double[@"range"];
            }
            set
            {
                // For example, setting 0.5 writes 0.5 under "range", which is inside the defined
                // 0..1 span. The setter itself does no range check.
                this.Options.Double[@"range"] = value;
            }
        }

        /// <summary>
        /// Set threshold
        /// </summary>
        /// <value>The threshold.</value>
        [DefaultValue(0.125)]
        [Description(@"Set threshold")]
        public double? threshold
        {
            // threshold shares range's 0 to 1 span but defaults to 0.125. It is stored under its
            // own key "threshold" in the Double store.
            get
            {
                return this.Options.Double[@"threshold"];
            }
            set
            {
                // Stores the value unchanged, so 0.125 set here reads back as 0.125 through the
                // getter above.
                this.Options.Double[@"threshold"] = value;
            }
        }

        /// <summary>
        /// Set ratio
        /// </summary>
        /// <value>The ratio.</value>
        [DefaultValue(2)]
        [Description(@"Set ratio")]
        public double? ratio
        {
            // ratio is defined from 1 to 9000 with a default of 2. Unlike range and threshold, its
            // lower bound is 1, not 0.
            get
            {
                return this.Options.Double[@"ratio"];
            }
            set
            {
                // Writes under "ratio". A value such as 0.5, below the defined minimum of 1, is
                // not rejected by this setter.
                this.Options.Double[@"ratio"] = value;
            }
        }

        /// <summary>
        /// Set attack
        /// </summary>
        /// <value>The attack.</value>
        [DefaultValue(20)]
        [Description(@"Set attack")]
        public double? attack
        {
            // attack is defined from 0.01 to 9000 with a default of 20. Its defined minimum is
            // 0.01 rather than 0.
            get
            {
                return this.Options.Double[@"attack"];
            }
            set
            {
                // Writes under "attack" in the Double store, the same store and key the getter
                // reads.
                this.Options.Double[@"attack"] = value;
            }
        }

        /// <summary>
        /// Set release
        /// </summary>
        /// <value>The release.</value>
        [DefaultValue(250)]
        [Description(@"Set release")]
        public double? release
        {
            // release has the same 0.01 to 9000 span as attack, but a default of 250.
            get
            {
                return this.Options.Double[@"release"];
            }
            set
            {
                // Writes under "release". Attack and release are separate keys, so setting one
                // does not change the other.
                this.Options.Double[@"release"] = value;
            }
        }

        /// <summary>
        /// Set makeup gain
        /// </summary>
        /// <value>The makeup.</value>
        [DefaultValue(1)]
        [Description(@"Set makeup gain")]
        public double? makeup
        {
            // makeup is defined from 1 to 64 with a default of 1, so its default is also its
            // minimum.
            get
            {
                return this.Options.Double[@"makeup"];
            }
            set
            {
                // Writes under "makeup" in the Double store without adjusting the value.
                this.Options.Double[@"makeup"] = value;
            }
        }

        /// <summary>
        /// Set knee
        /// </summary>
        /// <value>The knee.</value>
        [DefaultValue(2.82843)]
        [Description(@"Set knee")]
        public double? knee
        {
            // knee is defined from 1 to 8. The default of 2.82843 appears both in the definition
            // and in the DefaultValue attribute, so the two must be changed together.
            get
            {
                return this.Options.Double[@"knee"];
            }
            set
            {
                // Writes under "knee" in the Double store.
                this.Options.Double[@"knee"] = value;
            }
        }

        /// <summary>
        /// Set detection
        /// </summary>
        /// <value>The detection.</value>
        [DefaultValue(detectionEnum.rms)]
        [Description(@"Set detection")]
        public detectionEnum? detection
        {
            // detection defaults to 1 (rms), while mode and link default to 0. The attribute's
            // detectionEnum.rms has underlying value 1, matching the definition.
            get
            {
                // Same nullable cast as mode: null stays null, 0 becomes peak, 1 becomes rms, and
                // other integers pass through unchecked.
                return (detectionEnum?)this.Options.Int[@"detection"];
            }
            set
            {
                // Stores peak as 0 and rms as 1, the numbers listed in the definition's
                // EnumValueCollection.
                this.Options.Int[@"detection"] = (int?)value;
            }
        }

        /// <summary>
        /// Enumeration of the detectionEnum
        /// </summary>
        public enum detectionEnum
        {
            /// <summary>
            /// The peak value
            /// </summary>
            [Description(@"The peak value")]
            peak = 0,

            /// <summary>
            /// The rms value
            /// </summary>
            [Description(@"The rms value")]
            rms = 1,
        }

        /// <summary>
        /// Set link
        /// </summary>
        /// <value>The link.</value>
        [DefaultValue(linkEnum.average)]
        [Description(@"Set link")]
        public linkEnum? link
        {
            // link is stored in the Int store under "link", with 0 for average and 1 for maximum.
            // The default is 0, which matches the attribute's linkEnum.average.
            get
            {
                // The cast follows the same rules as mode and detection: null maps to null, and
                // the integer is reinterpreted as linkEnum.
                return (linkEnum?)this.Options.Int[@"link"];
            }
            set
            {
                // Converts the enum back to its underlying integer before storing it, so maximum
                // is written as 1.
                this.Options.Int[@"link"] = (int?)value;
            }
        }

        /// <summary>
        /// Enumeration of the linkEnum
        /// </summary>
        public enum linkEnum
        {
            /// <summary>
            /// The average value
            /// </summary>
            [Description(@"The average value")]
            average = 0,

            /// <summary>
            /// The maximum value
            /// </summary>
            [Description(@"The maximum value")]
            maximum = 1,
        }

        /// <summary>
        /// Set sidechain gain
        /// </summary>
        /// <value>The level_sc.</value>
        [DefaultValue(1)]
        [Description(@"Set sidechain gain")]
        public double? level_sc
        {
            // level_sc has the same span and default as level_in (0.015625 to 64, default 1) but
            // is stored under its own key "level_sc", so the two values are set independently.
            get
            {
                // Passes the stored value through unchanged, with the same null behaviour as the
                // level_in getter.
                return this.Options.Double[@"level_sc"];
            }
            set
            {
                // Writes under "level_sc". This is the last option in OptionDefinitions, and every
                // property above uses a key that appears in that collection.
                this.Options.Double[@"level_sc"] = value;
            }
        }
    }
}
