/*
 * Describes the video filter keyed "loop" as a typed object: one video input pin, one video output
 * pin, a set of three option definitions, and two nullable properties that read and write the
 * inherited Options store. The static constructor builds the pins and the definitions once for the
 * type. The instance constructor hands them, together with the fixed key, description and
 * capability flags, to the base class. A static constructor finishes before the first instance is
 * made, so the base call never sees the arrays or the definition set unassigned.
 */
namespace Emby.Ffmpeg.Lib.VideoFilters
{
    using System;
    using System.ComponentModel;

    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Filters;
    using Emby.Ffmpeg.Model.Features.Filters.Pins;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;

    using MediaBrowser.Model.Extensions;

    [Serializable]
    public sealed class FrameLoop : VideoFilterBase
    {
        /// <summary>
        /// Shared by all three option definitions built in the static constructor.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        private const string ConstKey = "loop";

        private const string ConstDescription = "Loop video frames";

        private static readonly InputPin[] ConstInputs;

        private static readonly OutputPin[] ConstOutputs;

        /// <summary>
        /// These three flags reach the base constructor as adjacent bool arguments, so swapping
        /// their order still compiles but changes what each one means.
        /// </summary>
        private const bool ConstSliceThreading = false;

        private const bool ConstTimeline = false;

        private const bool ConstCommands = false;

        public FrameLoop()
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

        /// <summary>
        ///   Gets the Option Definitions.
        /// </summary>
        public new static OptionDefCollection OptionDefinitions { get; }

        /// <summary>
        ///   Gets or sets the Max number of frames to loop.
        /// </summary>
        [Description("Max number of frames to loop")]
        [DefaultValue(0)]
        public long? size
        {
            // The literal "size" must match nameof(size) in the static constructor; renaming the
            // property changes the definition name but not this key.
            get => this.Options.Int64["size"];
            set => this.Options.Int64["size"] = value;
        }

        /// <summary>
        ///   Gets or sets the Set the loop start frame.
        /// </summary>
        [Description("Set the loop start frame")]
        [DefaultValue(0)]
        public long? start
        {
            // Same pairing rule as size: the key "start" and nameof(start) must name the same
            // option.
            get => this.Options.Int64["start"];
            set => this.Options.Int64["start"] = value;
        }

        /// <summary>
        /// Each definition takes a default of 0, then the shared flags, then a lower and an upper
        /// limit: "loop" spans -1 to int.MaxValue, "size" spans 0 to 32767, and "start" spans 0 to
        /// long.MaxValue.
        /// </summary>
        static FrameLoop()
        {
            ConstInputs = new InputPin[] { new VideoInputPin("default", 0, AllColorFormats) };
            ConstOutputs = new OutputPin[] { new VideoOutputPin("default", 0, AllColorFormats) };

            OptionDefinitions = new OptionDefCollection
                                    {
                                        new OptionDefInt(
                                            ConstKey,
                                            "number of loops",
                                            0,
                                            ConstFlags1,
                                            -1,
                                            int.MaxValue),
                                        new OptionDefInt64(
                                            nameof(size),
                                            "max number of frames to loop",
                                            0,
                                            ConstFlags1,
                                            0,
                                            32767),
                                        new OptionDefInt64(
                                            nameof(start),
                                            "set the loop start frame",
                                            0,
                                            ConstFlags1,
                                            0,
                                            long.MaxValue)
                                    };
        }
    }
}
