using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Common;
using Emby.Media.Model.Enums;
using MediaBrowser.Model.Entities;
using System;
using System.Runtime.ConstrainedExecution;
using System.Runtime.CompilerServices;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// Describes "msad", which compares two video streams. It has one declared input pin with a
    /// long format list, and an output pin that lists only ColorFormats.None.
    /// </summary>
    [Serializable]
    public sealed class msad : VideoFilterBase
    {
        private const string ConstKey        =  "msad";
        private const string ConstDescription = "Calculate the MSAD between two video streams";
        /// <summary>
        /// Covers gray, padded or alpha RGB, planar GBR and planar YUV from 8 to 16 bits. Every
        /// format deeper than 8 bits appears in both its big-endian and little-endian form.
        /// </summary>
        private static readonly InputPin[]  ConstInputs  = 
        {
            new VideoInputPin("default", 0, new []
            {
                ColorFormats.Gray
          ,  ColorFormats.Yuv420P
          ,  ColorFormats.Yuvj422P
          ,  ColorFormats.Yuv422P
          ,  ColorFormats.Yuv444P
          ,  ColorFormats.Yuv411P
          ,  ColorFormats.Rgba
          ,  ColorFormats.Rgb0
          ,  ColorFormats.Gray16Be
          ,  ColorFormats.Gray16Le
          ,  ColorFormats.Yuv410P
          ,  ColorFormats.Yuv440P
          ,  ColorFormats.Yuvj440P
          ,  ColorFormats.Yuva420P
          ,  ColorFormats.Gbrp9Be
          ,  ColorFormats.Gbrp9Le
          ,  ColorFormats.Gbrp10Be
          ,  ColorFormats.Gbrp10Le
          ,  ColorFormats.Gbrap10Be
          ,  ColorFormats.Gbrap10Le
          ,  ColorFormats.Gbrp12Be
          ,  ColorFormats.Gbrp12Le
          ,  ColorFormats.Gbrap12Be
          ,  ColorFormats.Gbrap12Le
          ,  ColorFormats.Gbrp14Be
          ,  ColorFormats.Gbrp14Le
          ,  ColorFormats.Gbrp16Be
          ,  ColorFormats.Gbrp16Le
          ,  ColorFormats.Gbrap16Be
          ,  ColorFormats.Gbrap16Le
          ,  ColorFormats.Yuv422P10Be
          ,  ColorFormats.Yuv422P10Le
          ,  ColorFormats.Yuv422P16Be
          ,  ColorFormats.Yuv422P16Le
          ,  ColorFormats.Yuv420P9Be
          ,  ColorFormats.Yuv420P9Le
          ,  ColorFormats.Yuv422P9Be
          ,  ColorFormats.Yuv422P9Le
          ,  ColorFormats.Yuv444P9Be
          ,  ColorFormats.Yuv444P9Le
          ,  ColorFormats.Yuv420P10Be
          ,  ColorFormats.Yuv420P10Le
          ,  ColorFormats.Yuv444P10Be
          ,  ColorFormats.Yuv444P10Le
          ,  ColorFormats.Yuva422P10Be
          ,  ColorFormats.Yuva422P10Le
          ,  ColorFormats.Yuva444P10Be
          ,  ColorFormats.Yuva444P10Le
          ,  ColorFormats.Yuv420P12Be
          ,  ColorFormats.Yuv420P12Le
          ,  ColorFormats.Yuv422P12Be
          ,  ColorFormats.Yuv422P12Le
          ,  ColorFormats.Yuv444P12Be
          ,  ColorFormats.Yuv444P12Le
          ,  ColorFormats.Yuv420P14Be
          ,  ColorFormats.Yuv420P14Le
          ,  ColorFormats.Yuv422P14Be
          ,  ColorFormats.Yuv422P14Le
          ,  ColorFormats.Yuv444P14Be
          ,  ColorFormats.Yuv444P14Le
          ,  ColorFormats.Ya16Be
          ,  ColorFormats.Ya16Le
          ,  ColorFormats.Gray8A
            })
        };
        /// <summary>
        /// Lists only ColorFormats.None, unlike filters whose output pin repeats the input list.
        /// </summary>
        private static readonly OutputPin[] ConstOutputs =
        {
            new VideoOutputPin("default", 0, new[]
            {
                ColorFormats.None
            })
        };
        /// <summary>
        /// Slice threading is on here, while timeline and commands are off.
        /// </summary>
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        /// <summary>
        /// Passes the static OptionDefinitions property to the base class as it stands.
        /// </summary>
        public msad()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {

        }

        public static OptionDefCollection OptionDefinitions { get; }
    }
}
