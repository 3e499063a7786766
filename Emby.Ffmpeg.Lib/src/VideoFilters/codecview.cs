/*
 * Describes the codecview video filter. The constructor passes VideoFilterBase its key and
 * description, a yuv420p-only input and output pin, its capability switches and a static list of
 * seven option definitions. Each public property reads or writes one of those keys in the
 * inherited Options store, converting flag enums to and from the stored flags form on every
 * access. Long option names and their short aliases (mv_type/mvt, frame_type/ft) are kept as
 * separate definitions, separate properties and separate enums with identical bit layouts.
 */
using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    [Serializable]
    public sealed class codecview : VideoFilterBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        private const string ConstKey = "codecview";
        private const string ConstDescription = "Visualize information about some codecs";
        private const bool ConstSliceThreading = false;
        /// <summary>
        /// Timeline support is on here, while slice threading and runtime commands stay off.
        /// </summary>
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        /// <summary>
        /// Both pins accept and produce only yuv420p.
        /// </summary>
        private static readonly InputPin[] ConstInputs =
        {
            new VideoInputPin("default", 0, new ColorFormats[]
            {
                ColorFormats.yuv420p
            })
        };
        private static readonly OutputPin[] ConstOutputs =
        {
            new VideoOutputPin("default", 0, new ColorFormats[]
            {
                ColorFormats.yuv420p
            })
        };

        /// <summary>
        /// Hands the static OptionDefinitions list to the base together with the constant key,
        /// description, pins and switches.
        /// </summary>
        public codecview() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {

        }



        /// <summary>
        /// Each flags definition lists its allowed tokens in the same order as the bits of the
        /// paired enum. For example, mv's pf, bf and bb line up with ForwardPFrame (1),
        /// ForwardBFrame (2) and BackwardBFrame (4). The qp and block entries are booleans with
        /// default false and default text "False".
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } =
            new OptionDefCollection
            {
                new OptionDefFlags("mv", "set motion vectors to visualize", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering, new FlagValueCollection
                {
                    { "pf", "forward predicted MVs of P-frames", AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                    { "bf", "forward predicted MVs of B-frames", AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                    { "bb", "backward predicted MVs of B-frames", AvOptionFlags.VideoParam | AvOptionFlags.Filtering }
                }),
                new OptionDefBool("qp", "", false, "False", AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
new OptionDefFlags("mv_type", "set motion vectors type", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering, new FlagValueCollection
                {
                    { "fp", "forward predicted MVs", AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                    { "bp", "backward predicted MVs", AvOptionFlags.VideoParam | AvOptionFlags.Filtering }
                }),
new OptionDefFlags("mvt", "set motion vectors type", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering, new FlagValueCollection
                {
                    { "fp", "forward predicted MVs", AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                    { "bp", "backward predicted MVs", AvOptionFlags.VideoParam | AvOptionFlags.Filtering }
                }),
new OptionDefFlags("frame_type", "set frame types to visualize motion vectors of", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering, new FlagValueCollection
                {
                    { "if", "I-frames", AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                    { "pf", "P-frames", AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                    { "bf", "B-frames", AvOptionFlags.VideoParam | AvOptionFlags.Filtering }
                }),
new OptionDefFlags("ft", "set frame types to visualize motion vectors of", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering, new FlagValueCollection
                {
                    { "if", "I-frames", AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                    { "pf", "P-frames", AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                    { "bf", "B-frames", AvOptionFlags.VideoParam | AvOptionFlags.Filtering }
                }),
                new OptionDefBool("block", "set block partitioning structure to visualize", false, "False", AvOptionFlags.VideoParam | AvOptionFlags.Filtering),

            };


        /// <summary>
        /// Stored under "mv" with null as the default. For example, ForwardPFrame | BackwardBFrame
        /// is the value 5, which the setter turns into flags text and the getter parses back.
        /// </summary>
        [Description("Set motion vectors to visualize")]
        [DefaultValue(null)]
        public mvEnum? MotionVectors
        {
            get => Options.Flags["mv"].ParseAsFlags<mvEnum>();
            set => Options.Flags["mv"] = value.ToFlagsString();
        }

        /// <summary>
        /// Plain boolean stored under "qp"; its definition carries an empty description and default
        /// false.
        /// </summary>
        [Description("The qp")]
        [DefaultValue(false)]
        public bool? Qp
        {
            get => Options.Bool["qp"];
            set => Options.Bool["qp"] = value;
        }



        /// <summary>
        /// mv_type and MotionVectorTypeAlias write "mv_type" and "mvt" respectively, each through
        /// its own enum. ForwardPredicted and ForwardPredictedAlias both have the value 1, so
        /// casting between the two enums keeps the bits.
        /// </summary>
        [Description("Set motion vectors type")]
        [DefaultValue(null)]
        public mv_typeEnum? mv_type
        {
            get => Options.Flags["mv_type"].ParseAsFlags<mv_typeEnum>();
            set => Options.Flags["mv_type"] = value.ToFlagsString();
        }



        [Description("Set motion vectors type")]
        [DefaultValue(null)]
        public mvtEnum? MotionVectorTypeAlias
        {
            get => Options.Flags["mvt"].ParseAsFlags<mvtEnum>();
            set => Options.Flags["mvt"] = value.ToFlagsString();
        }



        /// <summary>
        /// frame_type and FrameTypeAlias write "frame_type" and "ft" respectively. Their enums
        /// share bit values, so one selection can be copied across with a cast.
        /// </summary>
        [Description("Set frame types to visualize motion vectors of")]
        [DefaultValue(null)]
        public frame_typeEnum? frame_type
        {
            get => Options.Flags["frame_type"].ParseAsFlags<frame_typeEnum>();
            set => Options.Flags["frame_type"] = value.ToFlagsString();
        }



        [Description("Set frame types to visualize motion vectors of")]
        [DefaultValue(null)]
        public ftEnum? FrameTypeAlias
        {
            get => Options.Flags["ft"].ParseAsFlags<ftEnum>();
            set => Options.Flags["ft"] = value.ToFlagsString();
        }

        /// <summary>
        /// Defaults to false, matching its OptionDefBool entry.
        /// </summary>
        [Description("Set block partitioning structure to visualize")]
        [DefaultValue(false)]
        public bool? block
        {
            get => Options.Bool["block"];
            set => Options.Bool["block"] = value;
        }
        /// <summary>
        /// frame_typeEnum and ftEnum use the same three bits, 1, 2 and 4, for I-, P- and B-frames,
        /// in the order of the tokens if, pf and bf.
        /// </summary>
        [Flags]
        public enum frame_typeEnum
        {
            [Description("No flag is set")] none = 0,
            [Description("I-frames")] IFrames = 1 << 0,
            [Description("P-frames")] PFrames = 1 << 1,
            [Description("B-frames")] BFrames = 1 << 2
        }
        [Flags]
        public enum ftEnum
        {
            [Description("No flag is set")] none = 0,
            [Description("I-frames")] IFramesAlias = 1 << 0,
            [Description("P-frames")] PFramesAlias = 1 << 1,
            [Description("B-frames")] BFramesAlias = 1 << 2
        }

        /// <summary>
        /// Set motion vectors to visualize.
        /// </summary>
        /// <remarks>Enum flags.</remarks>
        [Flags]
        public enum mvEnum
        {
            [Description("No flag is set")] none = 0,
            [Description("Forward predicted MVs of P-frames")] ForwardPFrame = 1 << 0,
            [Description("Forward predicted MVs of B-frames")] ForwardBFrame = 1 << 1,
            [Description("Backward predicted MVs of B-frames")] BackwardBFrame = 1 << 2
        }
        /// <summary>
        /// mv_typeEnum and mvtEnum use bits 1 and 2 for forward and backward predicted vectors, so
        /// selecting both gives 3.
        /// </summary>
        [Flags]
        public enum mv_typeEnum
        {
            [Description("No flag is set")] none = 0,
            [Description("Forward predicted MVs")] ForwardPredicted = 1 << 0,
            [Description("Backward predicted MVs")] BackwardPredicted = 1 << 1
        }
        [Flags]
        public enum mvtEnum
        {
            [Description("No flag is set")] none = 0,
            [Description("Forward predicted MVs")] ForwardPredictedAlias = 1 << 0,
            [Description("Backward predicted MVs")] BackwardPredictedAlias = 1 << 1
        }
    }
}
