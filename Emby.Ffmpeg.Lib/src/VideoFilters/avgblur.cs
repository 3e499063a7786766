/*
 * Describes the FFmpeg "avgblur" filter: one "default" video pin on each side at index 0 for all
 * color formats, three integer options, and three capability flags. The constructor passes these
 * static pieces to VideoFilterBase. The sizeX, planes and sizeY properties are typed views onto
 * the base class's Options.Int store. Each one is keyed by the same string as its entry in
 * OptionDefinitions, so a property and its definition must be renamed together.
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
        public sealed class avgblur : VideoFilterBase
        {
            #region Constants

            /// <summary>
            /// One flag set shared by all three option definitions, marking them as video filtering
            /// parameters.
            /// </summary>
            private const AvOptionFlags ConstFlags1 = AvOptionFlags.Filtering | AvOptionFlags.VideoParam;

            private const string ConstKey = "avgblur";
            private const string ConstDescription = "Apply Average Blur filter";

            #endregion

            #region Pins

            /// <summary>
            /// AllColorFormats is inherited from the base class, so this pin lists every pixel
            /// format rather than a chosen few.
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
            /// Each entry gives name, help text, default, flags, then minimum and maximum. For
            /// example, sizeX is default 1 with range 1 to 1024. The collection is static, so all
            /// instances share it.
            /// </summary>
            public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection()
                    {
                        new OptionDefInt("sizeX", "Set horizontal size", 1,
                            ConstFlags1, 1, 1024),
                        new OptionDefInt("planes", "Set planes to filter", 15,
                            ConstFlags1, 0, 15),
                        new OptionDefInt("sizeY", "Set vertical size", 0,
                            ConstFlags1, 0, 1024)
                    };

            #endregion

            #region Property accessors

            #region Generic

            #region sizeX

            /// <remarks>
            /// Option '<c>sizeX</c>'<br />
            /// Help text: <i>Set horizontal size</i><br />
            /// Possible values:
            /// <list type="bullet">
            /// <item>from <c>1</c></item>
            /// <item>to <c>1024</c> (inclusive)</item>
            /// </list>
            /// </remarks>
            [Description("Set horizontal size")]
            [DefaultValue(1)]
            public int? sizeX
            {
                // The key "sizeX" ties this property to the first definition. Its default of 1 is
                // also the bottom of its range, 1 to 1024.
                get => Options.Int["sizeX"];
                set => Options.Int["sizeX"] = value;
            }

            #endregion

            #region planes

            /// <remarks>
            /// Option '<c>planes</c>'<br />
            /// Help text: <i>Set planes to filter</i><br />
            /// </remarks>
            [Description("Set planes to filter")]
            [DefaultValue(15)]
            public int? planes
            {
                // The range 0 to 15 fits four bits, one per plane. The default 15 (binary 1111)
                // selects all four planes, 5 (0101) selects the first and third, and 0 selects
                // none.
                get => Options.Int["planes"];
                set => Options.Int["planes"] = value;
            }

            #endregion

            #region sizeY

            /// <remarks>
            /// Option '<c>sizeY</c>'<br />
            /// Help text: <i>Set vertical size</i><br />
            /// Possible values:
            /// <list type="bullet">
            /// <item>from <c>0</c></item>
            /// <item>to <c>1024</c> (inclusive)</item>
            /// </list>
            /// </remarks>
            [Description("Set vertical size")]
            [DefaultValue(0)]
            public int? sizeY
            {
                // Unlike sizeX, the lowest value here is 0, and 0 is also the default.
                get => Options.Int["sizeY"];
                set => Options.Int["sizeY"] = value;
            }

            #endregion

            #endregion

            #endregion

            #region FFmpeg-related

            /// <summary>
            /// Passed to the base constructor in the order slice threading, timeline, commands. Of
            /// the three, avgblur turns on only timeline support.
            /// </summary>
            private const bool ConstSliceThreading = false;

            private const bool ConstTimeline = true;

            private const bool ConstCommands = false;

            /// <summary>
            /// Calls the constructor of the base class <see cref="VideoFilterBase" />/
            /// </summary>
            public avgblur()
                :
                base(ConstKey, ConstDescription, ConstInputs, ConstOutputs,  ConstSliceThreading,ConstTimeline, ConstCommands, OptionDefinitions)
            { }

            #endregion
        }
    
}
