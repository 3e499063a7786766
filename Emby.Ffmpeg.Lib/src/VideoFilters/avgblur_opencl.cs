/*
 * Describes the FFmpeg "avgblur_opencl" filter. It has the same three integer options and ranges
 * as the software average blur, but its pins accept only the opencl format, so frames must already
 * be in that form on both sides. Options, pins and flags are static and go to VideoFilterBase
 * through the constructor. Each property reads and writes the base class's Options.Int store under
 * its definition's key.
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
        public sealed class avgblur_opencl : VideoFilterBase
        {
            #region Constants

            /// <summary>
            /// The flag set applied to all three option definitions below.
            /// </summary>
            private const AvOptionFlags ConstFlags1 = AvOptionFlags.Filtering | AvOptionFlags.VideoParam;

            private const string ConstKey = "avgblur_opencl";
            private const string ConstDescription = "Apply average blur filter";

            #endregion

            #region Pins

            /// <summary>
            /// Only ColorFormats.opencl is listed, so this pin accepts nothing else, unlike the
            /// software blur filters that take AllColorFormats.
            /// </summary>
            private static readonly InputPin[] ConstInputs =
            {
                new VideoInputPin("default", 0, new[]{ ColorFormats.opencl })
            };

            /// <summary>
            /// The output uses the same single format, so frames leave the filter in the opencl
            /// format too.
            /// </summary>
            private static readonly OutputPin[] ConstOutputs =
            {
                new VideoOutputPin("default", 0, new[]{ ColorFormats.opencl })
            };

            #endregion

            #region OptionDefinitions

            /// <summary>
            /// The entries are name, help text, default, flags, minimum and maximum. The help text
            /// here is lower case, while the Description attributes on the properties below begin
            /// with a capital.
            /// </summary>
            public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection()
                    {
                        new OptionDefInt("sizeX", "set horizontal size", 1,
                            ConstFlags1, 1, 1024),
                        new OptionDefInt("planes", "set planes to filter", 15,
                            ConstFlags1, 0, 15),
                        new OptionDefInt("sizeY", "set vertical size", 0,
                            ConstFlags1, 0, 1024)
                    };

            #endregion

            #region Property accessors

            #region Generic

            #region sizeX

            /// <remarks>
            /// Option '<c>sizeX</c>'<br />
            /// Help text: <i>set horizontal size</i><br />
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
                // The key "sizeX" must match the first definition. Its range is 1 to 1024 and its
                // default is 1.
                get => Options.Int["sizeX"];
                set => Options.Int["sizeX"] = value;
            }

            #endregion

            #region planes

            /// <remarks>
            /// Option '<c>planes</c>'<br />
            /// Help text: <i>set planes to filter</i><br />
            /// </remarks>
            [Description("Set planes to filter")]
            [DefaultValue(15)]
            public int? planes
            {
                // A four-bit plane mask over 0 to 15: 15 (binary 1111) selects all planes and 1
                // selects only the first.
                get => Options.Int["planes"];
                set => Options.Int["planes"] = value;
            }

            #endregion

            #region sizeY

            /// <remarks>
            /// Option '<c>sizeY</c>'<br />
            /// Help text: <i>set vertical size</i><br />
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
                // The default of 0 sits at the bottom of the range 0 to 1024, one below the lowest
                // value sizeX allows.
                get => Options.Int["sizeY"];
                set => Options.Int["sizeY"] = value;
            }

            #endregion

            #endregion

            #endregion

            #region FFmpeg-related

            /// <summary>
            /// All three capability flags are false here, so unlike avgblur this filter does not
            /// declare timeline support either.
            /// </summary>
            private const bool ConstSliceThreading = false;

            private const bool ConstTimeline = false;

            private const bool ConstCommands = false;

            /// <summary>
            /// Calls the constructor of the base class <see cref="VideoFilterBase" />/
            /// </summary>
            public avgblur_opencl()
                :
                base(ConstKey, ConstDescription, ConstInputs, ConstOutputs,  ConstSliceThreading,ConstTimeline, ConstCommands, OptionDefinitions)
            { }

            #endregion
        }
    
}
