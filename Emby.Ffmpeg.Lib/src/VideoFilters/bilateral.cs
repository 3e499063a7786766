/*
 * Describes the FFmpeg "bilateral" filter. It has one all-format video pin on each side, two float
 * sigma options, an integer plane mask, and three capability flags. The options are defined once
 * in a static collection and passed to VideoFilterBase with the pins and flags. The properties
 * sigmaS, sigmaR and planes read and write the base class's Options.Float and Options.Int stores
 * under their definitions' names.
 */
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
        public sealed class bilateral : VideoFilterBase
        {
            #region Constants

            /// <summary>
            /// Flags shared by all three option definitions, marking them as video filtering
            /// parameters.
            /// </summary>
            private const AvOptionFlags ConstFlags1 = AvOptionFlags.Filtering | AvOptionFlags.VideoParam;

            private const string ConstKey = "bilateral";
            private const string ConstDescription = "Apply Bilateral filter";

            #endregion

            #region Pins

            /// <summary>
            /// One "default" pin at index 0; AllColorFormats comes from the base class.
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
            /// The entries are name, help text, default, flags, minimum and maximum. The float
            /// bounds are given as double literals: sigmaS runs from 0 to 512 and sigmaR from 0 to
            /// 1, and both default to 0.1.
            /// </summary>
            public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection()
                    {
                        new OptionDefFloat("sigmaS", "Set spatial sigma", 0.1D,
                            ConstFlags1, 0D, 512D),
                        new OptionDefFloat("sigmaR", "Set range sigma", 0.1D,
                            ConstFlags1, 0D, 1D),
                        new OptionDefInt("planes", "Set planes to filter", 1,
                            ConstFlags1, 0, 15)
                    };

            #endregion

            #region Property accessors

            #region Generic

            #region sigmaS

            /// <remarks>
            /// Option '<c>sigmaS</c>'<br />
            /// Help text: <i>Set spatial sigma</i><br />
            /// Possible values:
            /// <list type="bullet">
            /// <item>from <c>0</c></item>
            /// <item>to <c>512</c></item>
            /// </list>
            /// </remarks>
            [Description("Set spatial sigma")]
            [DefaultValue(0.1D)]
            public float? sigmaS
            {
                // The property is float? while the definition and the DefaultValue use doubles.
                // The value goes through Options.Float under the key "sigmaS".
                get => Options.Float["sigmaS"];
                set => Options.Float["sigmaS"] = value;
            }

            #endregion

            #region sigmaR

            /// <remarks>
            /// Option '<c>sigmaR</c>'<br />
            /// Help text: <i>Set range sigma</i><br />
            /// Possible values:
            /// <list type="bullet">
            /// <item>from <c>0</c></item>
            /// <item>to <c>1</c></item>
            /// </list>
            /// </remarks>
            [Description("Set range sigma")]
            [DefaultValue(0.1D)]
            public float? sigmaR
            {
                // The key "sigmaR" has a much narrower range, 0 to 1, than sigmaS, though both
                // share the default of 0.1.
                get => Options.Float["sigmaR"];
                set => Options.Float["sigmaR"] = value;
            }

            #endregion

            #region planes

            /// <remarks>
            /// Option '<c>planes</c>'<br />
            /// Help text: <i>Set planes to filter</i><br />
            /// </remarks>
            [Description("Set planes to filter")]
            [DefaultValue(1)]
            public int? planes
            {
                // The default 1 is binary 0001, so only the first plane is selected, unlike the
                // avgblur default of 15 that selects all four. The range 0 to 15 covers four plane
                // bits.
                get => Options.Int["planes"];
                set => Options.Int["planes"] = value;
            }

            #endregion

            #endregion

            #endregion

            #region FFmpeg-related

            /// <summary>
            /// Slice threading and timeline are both true, commands false. They reach the base
            /// constructor in that order.
            /// </summary>
            private const bool ConstSliceThreading = true;

            private const bool ConstTimeline = true;

            private const bool ConstCommands = false;

            /// <summary>
            /// Calls the constructor of the base class <see cref="VideoFilterBase" />/
            /// </summary>
            public bilateral()
                :
                base(ConstKey, ConstDescription, ConstInputs, ConstOutputs,  ConstSliceThreading,ConstTimeline, ConstCommands, OptionDefinitions)
            { }

            #endregion
        }
    
}
