/*
 * Declares the msad video filter, which takes a main stream and a reference stream and produces
 * one output. The main input lists gray, YUV, RGB and planar GBR formats at several bit depths.
 * The reference pin has no format list, and the output lists only ColorFormats.Unknown. Unlike the
 * other filters here, it declares no option flags, adds no option definitions and has no typed
 * option properties. For the same reason it does not import System.ComponentModel, since no
 * Description or DefaultValue attributes appear. Slice threading is the only feature flag it turns
 * on.
 */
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
    /// The class is sealed and carries no per-instance settings of its own beyond what the base
    /// constructor receives.
    /// </summary>
    [Serializable]
    public sealed class msad : VideoFilterBase
    {
        private const string ConstKey        =  "msad";
        private const string ConstDescription = "Calculate the MSAD between two video streams";
        /// <summary>
        /// Index 0 is the main stream and index 1 the reference. Only main restricts formats: 8-bit
        /// gray and YUV, rgba and rgb0, and planar GBR, YUV, YUVA and gray-alpha at 9 to 16 bits.
        /// </summary>
        private static readonly InputPin[]  ConstInputs  = 
        {
            new VideoInputPin("main", 0, new []
            {
                ColorFormats.gray
          ,  ColorFormats.yuv420p
          ,  ColorFormats.yuvj422p
          ,  ColorFormats.yuv422p
          ,  ColorFormats.yuv444p
          ,  ColorFormats.yuv411p
          ,  ColorFormats.rgba
          ,  ColorFormats.rgb0
          ,  ColorFormats.gray16
          ,  ColorFormats.gray16
          ,  ColorFormats.yuv410p
          ,  ColorFormats.yuv440p
          ,  ColorFormats.yuvj440p
          ,  ColorFormats.yuva420p
          ,  ColorFormats.gbrp9
          ,  ColorFormats.gbrp9
          ,  ColorFormats.gbrp10
          ,  ColorFormats.gbrp10
          ,  ColorFormats.gbrap10
          ,  ColorFormats.gbrap10
          ,  ColorFormats.gbrp12
          ,  ColorFormats.gbrp12
          ,  ColorFormats.gbrap12
          ,  ColorFormats.gbrap12
          ,  ColorFormats.gbrp14
          ,  ColorFormats.gbrp14
          ,  ColorFormats.gbrp16
          ,  ColorFormats.gbrp16
          ,  ColorFormats.gbrap16
          ,  ColorFormats.gbrap16
          ,  ColorFormats.yuv422p10
          ,  ColorFormats.yuv422p10
          ,  ColorFormats.yuv422p16
          ,  ColorFormats.yuv422p16
          ,  ColorFormats.yuv420p9
          ,  ColorFormats.yuv420p9
          ,  ColorFormats.yuv422p9
          ,  ColorFormats.yuv422p9
          ,  ColorFormats.yuv444p9
          ,  ColorFormats.yuv444p9
          ,  ColorFormats.yuv420p10
          ,  ColorFormats.yuv420p10
          ,  ColorFormats.yuv444p10
          ,  ColorFormats.yuv444p10
          ,  ColorFormats.yuva422p10
          ,  ColorFormats.yuva422p10
          ,  ColorFormats.yuva444p10
          ,  ColorFormats.yuva444p10
          ,  ColorFormats.yuv420p12
          ,  ColorFormats.yuv420p12
          ,  ColorFormats.yuv422p12
          ,  ColorFormats.yuv422p12
          ,  ColorFormats.yuv444p12
          ,  ColorFormats.yuv444p12
          ,  ColorFormats.yuv420p14
          ,  ColorFormats.yuv420p14
          ,  ColorFormats.yuv422p14
          ,  ColorFormats.yuv422p14
          ,  ColorFormats.yuv444p14
          ,  ColorFormats.yuv444p14
          ,  ColorFormats.ya16
          ,  ColorFormats.ya16
          ,  ColorFormats.ya8
            }),
            new VideoInputPin("reference", 1)
        };
        /// <summary>
        /// The only output format listed is ColorFormats.Unknown rather than a concrete format.
        /// </summary>
        private static readonly OutputPin[] ConstOutputs =
        {
            new VideoOutputPin("default", 0, new[]
            {
                ColorFormats.Unknown
            })
        };
        /// <summary>
        /// Slice threading is on while timeline and commands stay off; the base receives the flags
        /// in this order.
        /// </summary>
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        /// <summary>
        /// Passes the same eight arguments as every other filter here, including the
        /// OptionDefinitions property.
        /// </summary>
        public msad()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {

        }

        /// <summary>
        /// Nothing in this class adds entries to this collection, and no property here reads or
        /// writes the base Options store.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }
    }
}
