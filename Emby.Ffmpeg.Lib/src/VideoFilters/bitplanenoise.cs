/*
 * Describes the FFmpeg "bitplanenoise" measuring filter. It has one all-format video pin on each
 * side, an integer that chooses which bit plane is measured, and a boolean that turns on showing
 * noisy pixels. The static definitions, pins and flags go to VideoFilterBase through the
 * constructor. The bitplane property uses the base class's Options.Int store, and the filter
 * property uses Options.Bool, each keyed by its definition's name.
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
        public sealed class bitplanenoise : VideoFilterBase
        {
            #region Constants

            /// <summary>
            /// The flag set applied to both option definitions below.
            /// </summary>
            private const AvOptionFlags ConstFlags1 = AvOptionFlags.Filtering | AvOptionFlags.VideoParam;

            private const string ConstKey = "bitplanenoise";
            private const string ConstDescription = "Measure bit plane noise";

            #endregion

            #region Pins

            /// <summary>
            /// A single "default" input pin at index 0 that takes every color format from
            /// AllColorFormats.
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
            /// bitplane is an integer with default 1 and range 1 to 7. filter is a boolean that
            /// defaults to false and takes no bounds.
            /// </summary>
            public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection()
                    {
                        new OptionDefInt("bitplane", "Set bit plane to use for measuring noise", 1,
                            ConstFlags1, 1, 7),
                        new OptionDefBool("filter", "Show noisy pixels", false,
                            ConstFlags1)
                    };

            #endregion

            #region Property accessors

            #region Generic

            #region bitplane

            /// <remarks>
            /// Option '<c>bitplane</c>'<br />
            /// Help text: <i>Set bit plane to use for measuring noise</i><br />
            /// Possible values:
            /// <list type="bullet">
            /// <item>from <c>1</c></item>
            /// <item>to <c>7</c> (inclusive)</item>
            /// </list>
            /// </remarks>
            [Description("Set bit plane to use for measuring noise")]
            [DefaultValue(1)]
            public int? bitplane
            {
                // The key "bitplane" must match the first definition. The default of 1 is also the
                // lowest plane allowed, and 7 is the highest.
                get => Options.Int["bitplane"];
                set => Options.Int["bitplane"] = value;
            }

            #endregion

            #region filter

            /// <remarks>
            /// Option '<c>filter</c>'<br />
            /// Help text: <i>Show noisy pixels</i><br />
            /// </remarks>
            [Description("Show noisy pixels")]
            [DefaultValue(false)]
            public bool? filter
            {
                // Stored in Options.Bool rather than Options.Int. The bool? type lets a caller
                // pass null as well as true or false.
                get => Options.Bool["filter"];
                set => Options.Bool["filter"] = value;
            }

            #endregion

            #endregion

            #endregion

            #region FFmpeg-related

            /// <summary>
            /// Only timeline support is declared; slice threading and commands are both false.
            /// </summary>
            private const bool ConstSliceThreading = false;

            private const bool ConstTimeline = true;

            private const bool ConstCommands = false;

            /// <summary>
            /// Calls the constructor of the base class <see cref="VideoFilterBase" />/
            /// </summary>
            public bitplanenoise()
                :
                base(ConstKey, ConstDescription, ConstInputs, ConstOutputs,  ConstSliceThreading,ConstTimeline, ConstCommands, OptionDefinitions)
            { }

            #endregion
        }
    
}
