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
        /// <summary>
        /// Describes FFmpeg's atadenoise filter for building filter graphs. It has one video input,
        /// one video output and twelve options. The class holds no frame data; option values live
        /// in the base Options store.
        /// </summary>
        [Serializable]
        public sealed class atadenoise : VideoFilterBase
        {
            #region Constants

            /// <summary>
            /// Every option of this filter carries this same flag pair, which marks it as a video
            /// filtering parameter.
            /// </summary>
            private const AvOptionFlags ConstFlags1 = AvOptionFlags.Filtering | AvOptionFlags.VideoParam;

            /// <summary>
            /// This is passed to the base as the filter name, so it must match the name FFmpeg
            /// registers. The option keys below are only valid under this name.
            /// </summary>
            private const string ConstKey = "atadenoise";
            private const string ConstDescription = "Apply an Adaptive Temporal Averaging Denoiser";

            #endregion

            #region Pins

            /// <summary>
            /// The pin array is static and shared by every instance. It has one pin named "default"
            /// at index 0 that accepts any format in AllColorFormats.
            /// </summary>
            private static readonly InputPin[] ConstInputs =
            {
                new VideoInputPin("default", 0, AllColorFormats)
            };

            private static readonly OutputPin[] ConstOutputs =
            {
                new VideoOutputPin("default", 0, AllColorFormats)
            };

            #endregion

            #region OptionDefinitions

            /// <summary>
            /// These keys are the FFmpeg option names. The accessors below repeat them as literals,
            /// so renaming a key on one side alone leaves an accessor pointing at a key this filter
            /// does not define. The collection is built once and shared by all instances. Planes 0,
            /// 1 and 2 each get an A threshold in the range 0 to 0.3 (default 0.02) and a B
            /// threshold in the range 0 to 5 (default 0.04).
            /// </summary>
            public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection()
                    {
                        new OptionDefFloat("0a", "Set threshold A for 1st plane", 0.02D,
                            ConstFlags1, 0D, 0.3D),
                        new OptionDefFloat("0b", "Set threshold B for 1st plane", 0.04D,
                            ConstFlags1, 0D, 5D),
                        new OptionDefFloat("1a", "Set threshold A for 2nd plane", 0.02D,
                            ConstFlags1, 0D, 0.3D),
                        new OptionDefFloat("1b", "Set threshold B for 2nd plane", 0.04D,
                            ConstFlags1, 0D, 5D),
                        new OptionDefFloat("2a", "Set threshold A for 3rd plane", 0.02D,
                            ConstFlags1, 0D, 0.3D),
                        new OptionDefFloat("2b", "Set threshold B for 3rd plane", 0.04D,
                            ConstFlags1, 0D, 5D),
                        new OptionDefInt("s", "Set how many frames to use", 9,
                            ConstFlags1, 5, 129),
                         new OptionDefString("p", "Set what planes to filter", null,
                            ConstFlags1),
                       new OptionDefEnum("a", "Set variant of algorithm", 0, ConstFlags1,
                            0, 1,typeof(aEnum)),
                        new OptionDefFloat("0s", "Set sigma for 1st plane", 32767D,
                            ConstFlags1, 1D, 32767D),
                        new OptionDefFloat("1s", "Set sigma for 2nd plane", 32767D,
                            ConstFlags1, 1D, 32767D),
                        new OptionDefFloat("2s", "Set sigma for 3rd plane", 32767D,
                            ConstFlags1, 1D, 32767D)
                    };

            #endregion

            #region Property accessors

            #region Generic

            #region Plane0ThresholdA

            /// <remarks>
            /// Option '<c>0a</c>'<br />
            /// Help text: <i>Set threshold A for 1st plane</i><br />
            /// Possible values:
            /// <list type="bullet">
            /// <item>from <c>0</c></item>
            /// <item>to <c>0.3</c></item>
            /// </list>
            /// </remarks>
            [Description("Set threshold A for 1st plane")]
            [DefaultValue(0.02D)]
            public float? Plane0ThresholdA
            {
                // Options is cast to BaseOptions on every access, and the float store is indexed
                // by the raw option key. The value is defined with a double literal but read back
                // as float?.
                get => Options.Float["0a"];
                set => Options.Float["0a"] = value;
            }

            #endregion

            #region Plane0ThresholdB

            /// <remarks>
            /// Option '<c>0b</c>'<br />
            /// Help text: <i>Set threshold B for 1st plane</i><br />
            /// Possible values:
            /// <list type="bullet">
            /// <item>from <c>0</c></item>
            /// <item>to <c>5</c></item>
            /// </list>
            /// </remarks>
            [Description("Set threshold B for 1st plane")]
            [DefaultValue(0.04D)]
            public float? Plane0ThresholdB
            {
                get => Options.Float["0b"];
                set => Options.Float["0b"] = value;
            }

            #endregion

            #region Plane1ThresholdA

            /// <remarks>
            /// Option '<c>1a</c>'<br />
            /// Help text: <i>Set threshold A for 2nd plane</i><br />
            /// Possible values:
            /// <list type="bullet">
            /// <item>from <c>0</c></item>
            /// <item>to <c>0.3</c></item>
            /// </list>
            /// </remarks>
            [Description("Set threshold A for 2nd plane")]
            [DefaultValue(0.02D)]
            public float? Plane1ThresholdA
            {
                get => Options.Float["1a"];
                set => Options.Float["1a"] = value;
            }

            #endregion

            #region Plane1ThresholdB

            /// <remarks>
            /// Option '<c>1b</c>'<br />
            /// Help text: <i>Set threshold B for 2nd plane</i><br />
            /// Possible values:
            /// <list type="bullet">
            /// <item>from <c>0</c></item>
            /// <item>to <c>5</c></item>
            /// </list>
            /// </remarks>
            [Description("Set threshold B for 2nd plane")]
            [DefaultValue(0.04D)]
            public float? Plane1ThresholdB
            {
                get => Options.Float["1b"];
                set => Options.Float["1b"] = value;
            }

            #endregion

            #region Plane2ThresholdA

            /// <remarks>
            /// Option '<c>2a</c>'<br />
            /// Help text: <i>Set threshold A for 3rd plane</i><br />
            /// Possible values:
            /// <list type="bullet">
            /// <item>from <c>0</c></item>
            /// <item>to <c>0.3</c></item>
            /// </list>
            /// </remarks>
            [Description("Set threshold A for 3rd plane")]
            [DefaultValue(0.02D)]
            public float? Plane2ThresholdA
            {
                get => Options.Float["2a"];
                set => Options.Float["2a"] = value;
            }

            #endregion

            #region Plane2ThresholdB

            /// <remarks>
            /// Option '<c>2b</c>'<br />
            /// Help text: <i>Set threshold B for 3rd plane</i><br />
            /// Possible values:
            /// <list type="bullet">
            /// <item>from <c>0</c></item>
            /// <item>to <c>5</c></item>
            /// </list>
            /// </remarks>
            [Description("Set threshold B for 3rd plane")]
            [DefaultValue(0.04D)]
            public float? Plane2ThresholdB
            {
                get => Options.Float["2b"];
                set => Options.Float["2b"] = value;
            }

            #endregion

            #region FrameCount

            /// <remarks>
            /// Option '<c>s</c>'<br />
            /// Help text: <i>Set how many frames to use</i><br />
            /// Possible values:
            /// <list type="bullet">
            /// <item>from <c>5</c></item>
            /// <item>to <c>129</c> (inclusive)</item>
            /// </list>
            /// </remarks>
            [Description("Set how many frames to use")]
            [DefaultValue(9)]
            public int? FrameCount
            {
                // The frame window runs from 5 to 129 frames, both inclusive, with a default of 9.
                get => Options.Int["s"];
                set => Options.Int["s"] = value;
            }

            #endregion

            #region FilterPlanes

            /// <remarks>
            /// Option '<c>p</c>'<br />
            /// Help text: <i>Set what planes to filter</i><br />
            /// </remarks>
            [Description("Set what planes to filter")]
            [DefaultValue(null)]
            public string FilterPlanes
            {
                // This is the only option here whose default is null, so no default plane
                // selection is declared.
                get => Options.String["p"];
                set => Options.String["p"] = value;
            }

            #endregion

            #region Variant

            /// <summary>
            /// Available enum members of <see cref="aEnum" />.
            /// </summary>
            public enum aEnum
            {
                /// <summary>
                /// Member order sets the stored integer: Parallel is 0 and Serial is 1. This
                /// matches the 0 to 1 range and the default of 0 for option "a", so reordering the
                /// members changes what gets sent.
                /// </summary>
                [Description("Parallel")]
                Parallel,
                [Description("Serial")]
                Serial
            }

            /// <remarks>
            /// Option '<c>a</c>'<br />
            /// Help text: <i>Set variant of algorithm</i><br />
            /// Possible values:
            /// <list type="bullet">
            /// <item><c>p</c> = <i>Parallel</i></item>
            /// <item><c>s</c> = <i>Serial</i></item>
            /// </list>
            /// </remarks>
            [Description("Set variant of algorithm")]
            [DefaultValue(0)]
            public aEnum? Variant
            {
                // The enum is stored as its integer, and a null value stays null through both
                // casts.
                get => (aEnum?)Options.Int["a"];
                set => Options.Int["a"] = (int?)value;
            }

            #endregion

            #region Plane0Sigma

            /// <remarks>
            /// Option '<c>0s</c>'<br />
            /// Help text: <i>Set sigma for 1st plane</i><br />
            /// Possible values:
            /// <list type="bullet">
            /// <item>from <c>1</c></item>
            /// <item>to <c>32767</c> (inclusive)</item>
            /// </list>
            /// </remarks>
            [Description("Set sigma for 1st plane")]
            [DefaultValue(32767D)]
            public float? Plane0Sigma
            {
                // The sigma default equals its upper bound of 32767, so each plane starts at the
                // maximum. The lower bound is 1, not 0.
                get => Options.Float["0s"];
                set => Options.Float["0s"] = value;
            }

            #endregion

            #region Plane1Sigma

            /// <remarks>
            /// Option '<c>1s</c>'<br />
            /// Help text: <i>Set sigma for 2nd plane</i><br />
            /// Possible values:
            /// <list type="bullet">
            /// <item>from <c>1</c></item>
            /// <item>to <c>32767</c> (inclusive)</item>
            /// </list>
            /// </remarks>
            [Description("Set sigma for 2nd plane")]
            [DefaultValue(32767D)]
            public float? Plane1Sigma
            {
                get => Options.Float["1s"];
                set => Options.Float["1s"] = value;
            }

            #endregion

            #region Plane2Sigma

            /// <remarks>
            /// Option '<c>2s</c>'<br />
            /// Help text: <i>Set sigma for 3rd plane</i><br />
            /// Possible values:
            /// <list type="bullet">
            /// <item>from <c>1</c></item>
            /// <item>to <c>32767</c> (inclusive)</item>
            /// </list>
            /// </remarks>
            [Description("Set sigma for 3rd plane")]
            [DefaultValue(32767D)]
            public float? Plane2Sigma
            {
                get => Options.Float["2s"];
                set => Options.Float["2s"] = value;
            }

            #endregion

            #endregion

            #endregion

            #region FFmpeg-related

            /// <summary>
            /// FFmpeg may split each frame of this filter across slice threads.
            /// </summary>
            private const bool ConstSliceThreading = true;

            /// <summary>
            /// The filter supports FFmpeg timeline editing, so an enable expression can switch it
            /// on and off per frame.
            /// </summary>
            private const bool ConstTimeline = true;

            /// <summary>
            /// No runtime commands are accepted, so options cannot change after the graph is
            /// configured.
            /// </summary>
            private const bool ConstCommands = false;

            /// <summary>
            /// Calls the constructor of the base class <see cref="VideoFilterBase" />/
            /// </summary>
            public atadenoise()
                :
                base(ConstKey, ConstDescription, ConstInputs, ConstOutputs,  ConstSliceThreading,ConstTimeline, ConstCommands, OptionDefinitions)
            { }

            #endregion
        }
    
}
