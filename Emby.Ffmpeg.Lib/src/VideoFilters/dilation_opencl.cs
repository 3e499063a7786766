/*
 * Describes the dilation_opencl filter to the rest of the library: its fixed key and description,
 * one OpenCL video input and one OpenCL video output, three capability switches and a table of
 * five options. The parameterless constructor hands all of these to VideoFilterBase. Each
 * configured property then reads or writes one entry of the inherited Options store, using its own
 * name as the key. The table and the properties must therefore agree on every option name and
 * value type.
 */
namespace Emby.Ffmpeg.Lib.VideoFilters
{
    using System;
    using System.ComponentModel;

    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Filters;
    using Emby.Ffmpeg.Model.Features.Filters.Pins;
    using Emby.Ffmpeg.Model.Options;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;

    using Emby.Media.Model.Enums;

    /// <summary>
    /// Applies a dilation effect using OpenCL.
    /// <para>Options:</para>
    /// <para>threshold0 to threshold3: set the threshold for the 1st to 4th plane (0 to 65535, default 65535).</para>
    /// <para>coordinates: set coordinates (0 to 255, default 255).</para>
    /// </summary>
    [Serializable]
    public sealed class dilation_opencl : VideoFilterBase
    {
        #region Constants

        /// <summary>
        /// Flag set given to every option definition below; because it is a compile-time constant,
        /// it is already available while the static OptionDefinitions initializer runs.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        private const string ConstKey = "dilation_opencl";

        private const string ConstDescription = "Apply dilation effect";

        /// <summary>
        /// Static readonly means one array shared by every instance; only the reference is fixed,
        /// so changing an element would affect all filters of this type. The single pin accepts
        /// only opencl frames, the same format the output pin lists.
        /// </summary>
        private static readonly InputPin[] ConstInputs =
            {
                new VideoInputPin(
                    "default",
                    0,
                    new ColorFormats[] { ColorFormats.opencl })
            };

        private static readonly OutputPin[] ConstOutputs =
            {
                new VideoOutputPin(
                    "default",
                    0, 
                    new ColorFormats[] { ColorFormats.opencl })
            };

        /// <summary>
        /// This and the next two switches are passed positionally to the base constructor; since
        /// all three are bool, swapping two of them would still compile.
        /// </summary>
        private const bool ConstSliceThreading = false;

        private const bool ConstTimeline = false;

        private const bool ConstCommands = false;

        #endregion

        #region Constructors

        /// <summary>
        /// Relies on the static OptionDefinitions being initialised before the first instance is
        /// built, which static initialisation guarantees.
        /// </summary>
        public dilation_opencl()
            : base(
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

        #endregion

        #region Properties

        #region Static Properties

        /// <summary>
        ///     Gets the option definitions.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
                                                                           {
                                                                               new OptionDefFloat("threshold0", "set threshold for 1st plane", 65535, ConstFlags1, 0, 65535),
                                                                               new OptionDefFloat("threshold1", "set threshold for 2nd plane", 65535, ConstFlags1, 0, 65535),
                                                                               new OptionDefFloat("threshold2", "set threshold for 3rd plane", 65535, ConstFlags1, 0, 65535),
                                                                               new OptionDefFloat("threshold3", "set threshold for 4th plane", 65535, ConstFlags1, 0, 65535),
                                                                               new OptionDefInt("coordinates", "set coordinates", 255, ConstFlags1, 0, 255),
                                                                           };

        #endregion

        #region Configured Properties

        /// <summary>
        /// Bounds 0 to 65535 and default 65535 come from the threshold0 definition; the
        /// DefaultValue attribute repeats that default as metadata, so changing one means changing
        /// the other. Because the key is nameof(threshold0), renaming the property also renames the
        /// option it addresses.
        /// </summary>
        [Description("Set threshold for 1st plane")]
        [DefaultValue(65535)]
        public float? threshold0
        {
            get
            {
                // Reads through the Float view because threshold0 is defined with OptionDefFloat.
                return this.Options.Float[nameof(threshold0)];
            }

            set
            {
                // The value goes to the store as given; nothing here clamps it to 0..65535, so
                // 70000 would be passed on as 70000.
                this.Options.Float[nameof(threshold0)] = value;
            }
        }
        
        /// <summary>
        /// Same pattern as threshold0, keyed by threshold1, for the second plane.
        /// </summary>
        [Description("Set threshold for 2nd plane")]
        [DefaultValue(65535)]
        public float? threshold1
        {
            get
            {
                return this.Options.Float[nameof(threshold1)];
            }

            set
            {
                this.Options.Float[nameof(threshold1)] = value;
            }
        }
        
        /// <summary>
        /// Same pattern, keyed by threshold2, for the third plane.
        /// </summary>
        [Description("Set threshold for 3rd plane")]
        [DefaultValue(65535)]
        public float? threshold2
        {
            get
            {
                return this.Options.Float[nameof(threshold2)];
            }

            set
            {
                this.Options.Float[nameof(threshold2)] = value;
            }
        }
        
        /// <summary>
        /// Same pattern, keyed by threshold3, for the fourth plane.
        /// </summary>
        [Description("Set threshold for 4th plane")]
        [DefaultValue(65535)]
        public float? threshold3
        {
            get
            {
                return this.Options.Float[nameof(threshold3)];
            }

            set
            {
                this.Options.Float[nameof(threshold3)] = value;
            }
        }
        
        /// <summary>
        /// Integer option from 0 to 255 with default 255; it uses the Int view rather than Float
        /// because it is defined with OptionDefInt.
        /// </summary>
        [Description("Set coordinates")]
        [DefaultValue(255)]
        public int? coordinates
        {
            get
            {
                return this.Options.Int[nameof(coordinates)];
            }

            set
            {
                this.Options.Int[nameof(coordinates)] = value;
            }
        }

        #endregion
        #endregion
    }
}
