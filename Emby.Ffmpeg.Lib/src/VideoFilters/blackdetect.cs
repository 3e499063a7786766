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
        /// Describes FFmpeg's blackdetect filter, which reports intervals of (almost) black video.
        /// </summary>
        [Serializable]
        public sealed class blackdetect : VideoFilterBase
        {
            #region Constants

            private const AvOptionFlags ConstFlags1 = AvOptionFlags.Filtering | AvOptionFlags.VideoParam;

            private const string ConstKey = "blackdetect";
            private const string ConstDescription = "Detect video intervals that are (almost) black";

            #endregion

            #region Pins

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
            /// Three settings each appear twice, under a long and a short name: black_min_duration
            /// and d, picture_black_ratio_th and pic_th, and pixel_black_th and pix_th. Each pair
            /// shares its help text, default and range. Each accessor writes only its own key, so
            /// setting the long and short names to different values stores both. The upper bound
            /// 3.4028235E+38 is the single-precision float maximum widened to double, so the
            /// duration has practically no upper limit.
            /// </summary>
            public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection()
                    {
                        new OptionDefDouble("d", "Set minimum detected black duration in seconds", 2D,
                            ConstFlags1, 0D, 3.4028235E+38D),
                        new OptionDefDouble("black_min_duration", "Set minimum detected black duration in seconds", 2D,
                            ConstFlags1, 0D, 3.4028235E+38D),
                        new OptionDefDouble("picture_black_ratio_th", "Set the picture black ratio threshold", 0.98D,
                            ConstFlags1, 0D, 1D),
                        new OptionDefDouble("pic_th", "Set the picture black ratio threshold", 0.98D,
                            ConstFlags1, 0D, 1D),
                        new OptionDefDouble("pixel_black_th", "Set the pixel black threshold", 0.1D,
                            ConstFlags1, 0D, 1D),
                        new OptionDefDouble("pix_th", "Set the pixel black threshold", 0.1D,
                            ConstFlags1, 0D, 1D)
                    };

            #endregion

            #region Property accessors

            #region Generic

            #region MinBlackDurationShort

            /// <remarks>
            /// Option '<c>d</c>'<br />
            /// Help text: <i>Set minimum detected black duration in seconds</i><br />
            /// Possible values:
            /// <list type="bullet">
            /// <item>from <c>0</c></item>
            /// <item>to <c>3.4028235E+38</c> (inclusive)</item>
            /// </list>
            /// </remarks>
            [Description("Set minimum detected black duration in seconds")]
            [DefaultValue(2D)]
            public double? MinBlackDurationShort
            {
                // This is the short key "d" for the same setting as black_min_duration. Note that
                // the accessor name differs from the key.
                get => Options.Double["d"];
                set => Options.Double["d"] = value;
            }

            #endregion

            #region black_min_duration

            /// <remarks>
            /// Option '<c>black_min_duration</c>'<br />
            /// Help text: <i>Set minimum detected black duration in seconds</i><br />
            /// Possible values:
            /// <list type="bullet">
            /// <item>from <c>0</c></item>
            /// <item>to <c>3.4028235E+38</c></item>
            /// </list>
            /// </remarks>
            [Description("Set minimum detected black duration in seconds")]
            [DefaultValue(2D)]
            public double? black_min_duration
            {
                // The duration is in seconds. With the default of 2, a black run shorter than 2
                // seconds is not reported.
                get => Options.Double["black_min_duration"];
                set => Options.Double["black_min_duration"] = value;
            }

            #endregion

            #region picture_black_ratio_th

            /// <remarks>
            /// Option '<c>picture_black_ratio_th</c>'<br />
            /// Help text: <i>Set the picture black ratio threshold</i><br />
            /// Possible values:
            /// <list type="bullet">
            /// <item>from <c>0</c></item>
            /// <item>to <c>1</c></item>
            /// </list>
            /// </remarks>
            [Description("Set the picture black ratio threshold")]
            [DefaultValue(0.98D)]
            public double? picture_black_ratio_th
            {
                // This is the fraction of pixels that must be black for a picture to count as
                // black. With 0.98, a 1920x1080 frame (2,073,600 pixels) needs about 2,032,128
                // black pixels.
                get => Options.Double["picture_black_ratio_th"];
                set => Options.Double["picture_black_ratio_th"] = value;
            }

            #endregion

            #region PictureBlackRatioShort

            /// <remarks>
            /// Option '<c>pic_th</c>'<br />
            /// Help text: <i>Set the picture black ratio threshold</i><br />
            /// Possible values:
            /// <list type="bullet">
            /// <item>from <c>0</c></item>
            /// <item>to <c>1</c></item>
            /// </list>
            /// </remarks>
            [Description("Set the picture black ratio threshold")]
            [DefaultValue(0.98D)]
            public double? PictureBlackRatioShort
            {
                // This is the short key "pic_th" for the same setting as picture_black_ratio_th.
                get => Options.Double["pic_th"];
                set => Options.Double["pic_th"] = value;
            }

            #endregion

            #region pixel_black_th

            /// <remarks>
            /// Option '<c>pixel_black_th</c>'<br />
            /// Help text: <i>Set the pixel black threshold</i><br />
            /// Possible values:
            /// <list type="bullet">
            /// <item>from <c>0</c></item>
            /// <item>to <c>1</c></item>
            /// </list>
            /// </remarks>
            [Description("Set the pixel black threshold")]
            [DefaultValue(0.1D)]
            public double? pixel_black_th
            {
                // This per-pixel threshold is a fraction of the luminance range in 0 to 1. The
                // picture ratio then counts the pixels that pass it.
                get => Options.Double["pixel_black_th"];
                set => Options.Double["pixel_black_th"] = value;
            }

            #endregion

            #region PixelBlackThresholdShort

            /// <remarks>
            /// Option '<c>pix_th</c>'<br />
            /// Help text: <i>Set the pixel black threshold</i><br />
            /// Possible values:
            /// <list type="bullet">
            /// <item>from <c>0</c></item>
            /// <item>to <c>1</c></item>
            /// </list>
            /// </remarks>
            [Description("Set the pixel black threshold")]
            [DefaultValue(0.1D)]
            public double? PixelBlackThresholdShort
            {
                // This is the short key "pix_th" for the same setting as pixel_black_th.
                get => Options.Double["pix_th"];
                set => Options.Double["pix_th"] = value;
            }

            #endregion

            #endregion

            #endregion

            #region FFmpeg-related

            /// <summary>
            /// FFmpeg may split the per-pixel counting of each frame across slice threads.
            /// </summary>
            private const bool ConstSliceThreading = true;

            /// <summary>
            /// Without timeline support, an enable expression cannot switch detection on or off per
            /// frame.
            /// </summary>
            private const bool ConstTimeline = false;

            private const bool ConstCommands = false;

            /// <summary>
            /// Calls the constructor of the base class <see cref="VideoFilterBase" />/
            /// </summary>
            public blackdetect()
                :
                base(ConstKey, ConstDescription, ConstInputs, ConstOutputs,  ConstSliceThreading,ConstTimeline, ConstCommands, OptionDefinitions)
            { }

            #endregion
        }
    
}
