/*
 * Describes the FFmpeg "bbox" video filter to the filter model. It has one video input pin and one
 * video output pin, both open to every color format, plus one integer option and three capability
 * flags. The constructor passes these static pieces to VideoFilterBase. The min_val property reads
 * and writes its value through the base class's Options.Int store, under the same key its
 * definition uses.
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
        public sealed class BoundingBox : VideoFilterBase
        {
            #region Constants

            /// <summary>
            /// The single flag set given to the option definition below; it marks the option as a
            /// filtering parameter for video.
            /// </summary>
            private const AvOptionFlags ConstFlags1 = AvOptionFlags.Filtering | AvOptionFlags.VideoParam;

            private const string ConstKey = "bbox";
            private const string ConstDescription = "Compute bounding box for each frame";

            #endregion

            #region Pins

            /// <summary>
            /// One pin named "default" at index 0; AllColorFormats comes from the base class, so
            /// the pin is not limited to one pixel format.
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
            /// Static and built once, so every BoundingBox instance hands the same collection to
            /// the base constructor. The name "min_val" must match the key the property uses. The
            /// arguments are name, help text, default 16 and flags, with no bounds passed.
            /// </summary>
            public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection()
                    {
                        new OptionDefInt("min_val", "Set minimum luminance value for bounding box", 16,
                            ConstFlags1)
                    };

            #endregion

            #region Property accessors

            #region Generic

            #region min_val

            /// <remarks>
            /// Option '<c>min_val</c>'<br />
            /// Help text: <i>Set minimum luminance value for bounding box</i><br />
            /// Possible values:
            /// <list type="bullet">
            /// <item>from <c>0</c></item>
            /// <item>to <c>65535</c> (inclusive)</item>
            /// </list>
            /// </remarks>
            [Description("Set minimum luminance value for bounding box")]
            [DefaultValue(16)]
            public int? min_val
            {
                // Reads the entry keyed "min_val". The int? type lets a caller pass null as well
                // as a number.
                get => Options.Int["min_val"];
                set => Options.Int["min_val"] = value;
            }

            #endregion

            #endregion

            #endregion

            #region FFmpeg-related

            /// <summary>
            /// The three flags go to the base constructor after the pins, in the order slice
            /// threading, timeline, commands. bbox declares only timeline support.
            /// </summary>
            private const bool ConstSliceThreading = false;

            private const bool ConstTimeline = true;

            private const bool ConstCommands = false;

            /// <summary>
            /// Calls the constructor of the base class <see cref="VideoFilterBase" />/
            /// </summary>
            public BoundingBox()
                :
                base(ConstKey, ConstDescription, ConstInputs, ConstOutputs,  ConstSliceThreading,ConstTimeline, ConstCommands, OptionDefinitions)
            { }

            #endregion
        }
    
}
