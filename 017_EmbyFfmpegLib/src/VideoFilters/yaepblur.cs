using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Options.Indexers;
using System;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoFilters {
    /// <summary>
    /// Edge-preserving blur with three integer options. Slice threading and timeline are supported.
    /// </summary>
    [Serializable]
    public sealed class yaepblur : VideoFilterBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        private const string ConstKey = @"yaepblur";
        private const string ConstDescription = @"Yet another edge preserving blur filter";
        /// <summary>
        /// The list holds 8- to 16-bit planar and packed YUV, YUVA and gray formats, plus 32-bit
        /// float gray.
        /// </summary>
        private static readonly InputPin[] ConstInputs = {
            new VideoInputPin(@"default", 0, new ColorFormats[] {
                                                                    ColorFormats.grayf32,
                                                                    ColorFormats.grayf32,
                                                                    ColorFormats.yuv420p10,
                                                                    ColorFormats.yuv422p10,
                                                                    ColorFormats.yuv444p10,
                                                                    ColorFormats.yuv444p12,
                                                                    ColorFormats.yuv444p12,
                                                                    ColorFormats.yuv444p14,
                                                                    ColorFormats.yuv444p9,
                                                                    ColorFormats.yuv444p9,
                                                                    ColorFormats.yuvj420p,
                                                                    ColorFormats.yuvj422p,
                                                                    ColorFormats.yuvj444p,
                                                                    ColorFormats.yuva420p,
                                                                    ColorFormats.gray16,
                                                                    ColorFormats.gray16,
                                                                    ColorFormats.yuv420p16,
                                                                    ColorFormats.yuv420p16,
                                                                    ColorFormats.yuv422p16,
                                                                    ColorFormats.yuv422p16,
                                                                    ColorFormats.yuv444p16,
                                                                    ColorFormats.yuv444p16,
                                                                    ColorFormats.yuv420p9,
                                                                    ColorFormats.yuv420p9,
                                                                    ColorFormats.yuv420p12,
                                                                    ColorFormats.yuv420p12,
                                                                    ColorFormats.yuv422p12,
                                                                    ColorFormats.yuv422p12,
                                                                    ColorFormats.yuv420p14,
                                                                    ColorFormats.yuv420p14,
                                                                    ColorFormats.yuv422p14,
                                                                    ColorFormats.yuv422p14,
                                                                    ColorFormats.yuv422p9,
                                                                    ColorFormats.yuv422p9,
                                                                    ColorFormats.yuv420p,
                                                                    ColorFormats.yuv422p,
                                                                    ColorFormats.yuv440p,
                                                                    ColorFormats.yuv444p,
                                                                    ColorFormats.yuyv422,
                                                                    ColorFormats.uyvy422,
                                                                    ColorFormats.yvyu422,
                                                                    ColorFormats.nv12,
                                                                    ColorFormats.nv21,
                                                                    ColorFormats.yuv411p,
                                                                    ColorFormats.yuva444p,
                                                                    ColorFormats.gray,
                                                                    ColorFormats.yuv410p,
                                                                    ColorFormats.yuva420p16,
                                                                    ColorFormats.yuva420p16,
                                                                    ColorFormats.yuva422p16,
                                                                    ColorFormats.yuva422p16,
                                                                    ColorFormats.yuva444p16,
                                                                    ColorFormats.yuva444p16,
                                                                    ColorFormats.grayf32,
                                                                    ColorFormats.grayf32,
                                                                    ColorFormats.yuv420p10,
                                                                    ColorFormats.yuv422p10,
                                                                    ColorFormats.yuv444p10,
                                                                    ColorFormats.yuv444p12,
                                                                    ColorFormats.yuv444p12,
                                                                    ColorFormats.yuv444p14,
                                                                    ColorFormats.yuv444p9,
                                                                    ColorFormats.yuv444p9,
                                                                    ColorFormats.yuvj420p,
                                                                    ColorFormats.yuvj422p,
                                                                    ColorFormats.yuvj444p,
                                                                    ColorFormats.yuva420p,
                                                                    ColorFormats.gray16,
                                                                    ColorFormats.gray16,
                                                                    ColorFormats.yuv420p16,
                                                                    ColorFormats.yuv420p16,
                                                                    ColorFormats.yuv422p16,
                                                                    ColorFormats.yuv422p16,
                                                                    ColorFormats.yuv444p16,
                                                                    ColorFormats.yuv444p16,
                                                                    ColorFormats.yuv420p9,
                                                                    ColorFormats.yuv420p9,
                                                                    ColorFormats.yuv420p12,
                                                                    ColorFormats.yuv420p12,
                                                                    ColorFormats.yuv422p12,
                                                                    ColorFormats.yuv422p12,
                                                                    ColorFormats.yuv420p14,
                                                                    ColorFormats.yuv420p14,
                                                                    ColorFormats.yuv422p14,
                                                                    ColorFormats.yuv422p14,
                                                                    ColorFormats.yuv422p9,
                                                                    ColorFormats.yuv422p9,
                                                                    ColorFormats.yuv420p,
                                                                    ColorFormats.yuv422p,
                                                                    ColorFormats.yuv440p,
                                                                    ColorFormats.yuv444p,
                                                                    ColorFormats.yuyv422,
                                                                    ColorFormats.uyvy422,
                                                                    ColorFormats.yvyu422,
                                                                    ColorFormats.nv12,
                                                                    ColorFormats.nv21,
                                                                    ColorFormats.yuv411p,
                                                                    ColorFormats.yuva444p,
                                                                    ColorFormats.gray,
                                                                    ColorFormats.yuv410p,
                                                                    ColorFormats.yuva420p16,
                                                                    ColorFormats.yuva420p16,
                                                                    ColorFormats.yuva422p16,
                                                                    ColorFormats.yuva422p16,
                                                                    ColorFormats.yuva444p16,
                                                                    ColorFormats.yuva444p16
                                                                })
        };
        /// <summary>
        /// This must accept the same formats as the input pin. The filter does not change a frame's
        /// pixel format, so an output format missing from here could not be negotiated.
        /// </summary>
        private static readonly OutputPin[] ConstOutputs = {
            new VideoOutputPin(@"default", 0, new ColorFormats[] {
                                                                     ColorFormats.grayf32,
                                                                     ColorFormats.grayf32,
                                                                     ColorFormats.yuv420p10,
                                                                     ColorFormats.yuv422p10,
                                                                     ColorFormats.yuv444p10,
                                                                     ColorFormats.yuv444p12,
                                                                     ColorFormats.yuv444p12,
                                                                     ColorFormats.yuv444p14,
                                                                     ColorFormats.yuv444p9,
                                                                     ColorFormats.yuv444p9,
                                                                     ColorFormats.yuvj420p,
                                                                     ColorFormats.yuvj422p,
                                                                     ColorFormats.yuvj444p,
                                                                     ColorFormats.yuva420p,
                                                                     ColorFormats.gray16,
                                                                     ColorFormats.gray16,
                                                                     ColorFormats.yuv420p16,
                                                                     ColorFormats.yuv420p16,
                                                                     ColorFormats.yuv422p16,
                                                                     ColorFormats.yuv422p16,
                                                                     ColorFormats.yuv444p16,
                                                                     ColorFormats.yuv444p16,
                                                                     ColorFormats.yuv420p9,
                                                                     ColorFormats.yuv420p9,
                                                                     ColorFormats.yuv420p12,
                                                                     ColorFormats.yuv420p12,
                                                                     ColorFormats.yuv422p12,
                                                                     ColorFormats.yuv422p12,
                                                                     ColorFormats.yuv420p14,
                                                                     ColorFormats.yuv420p14,
                                                                     ColorFormats.yuv422p14,
                                                                     ColorFormats.yuv422p14,
                                                                     ColorFormats.yuv422p9,
                                                                     ColorFormats.yuv422p9,
                                                                     ColorFormats.yuv420p,
                                                                     ColorFormats.yuv422p,
                                                                     ColorFormats.yuv440p,
                                                                     ColorFormats.yuv444p,
                                                                     ColorFormats.yuyv422,
                                                                     ColorFormats.uyvy422,
                                                                     ColorFormats.yvyu422,
                                                                     ColorFormats.nv12,
                                                                     ColorFormats.nv21,
                                                                     ColorFormats.yuv411p,
                                                                     ColorFormats.yuva444p,
                                                                     ColorFormats.gray,
                                                                     ColorFormats.yuv410p,
                                                                     ColorFormats.yuva420p16,
                                                                     ColorFormats.yuva420p16,
                                                                     ColorFormats.yuva422p16,
                                                                     ColorFormats.yuva422p16,
                                                                     ColorFormats.yuva444p16,
                                                                     ColorFormats.yuva444p16,
                                                                     ColorFormats.grayf32,
                                                                     ColorFormats.grayf32,
                                                                     ColorFormats.yuv420p10,
                                                                     ColorFormats.yuv422p10,
                                                                     ColorFormats.yuv444p10,
                                                                     ColorFormats.yuv444p12,
                                                                     ColorFormats.yuv444p12,
                                                                     ColorFormats.yuv444p14,
                                                                     ColorFormats.yuv444p9,
                                                                     ColorFormats.yuv444p9,
                                                                     ColorFormats.yuvj420p,
                                                                     ColorFormats.yuvj422p,
                                                                     ColorFormats.yuvj444p,
                                                                     ColorFormats.yuva420p,
                                                                     ColorFormats.gray16,
                                                                     ColorFormats.gray16,
                                                                     ColorFormats.yuv420p16,
                                                                     ColorFormats.yuv420p16,
                                                                     ColorFormats.yuv422p16,
                                                                     ColorFormats.yuv422p16,
                                                                     ColorFormats.yuv444p16,
                                                                     ColorFormats.yuv444p16,
                                                                     ColorFormats.yuv420p9,
                                                                     ColorFormats.yuv420p9,
                                                                     ColorFormats.yuv420p12,
                                                                     ColorFormats.yuv420p12,
                                                                     ColorFormats.yuv422p12,
                                                                     ColorFormats.yuv422p12,
                                                                     ColorFormats.yuv420p14,
                                                                     ColorFormats.yuv420p14,
                                                                     ColorFormats.yuv422p14,
                                                                     ColorFormats.yuv422p14,
                                                                     ColorFormats.yuv422p9,
                                                                     ColorFormats.yuv422p9,
                                                                     ColorFormats.yuv420p,
                                                                     ColorFormats.yuv422p,
                                                                     ColorFormats.yuv440p,
                                                                     ColorFormats.yuv444p,
                                                                     ColorFormats.yuyv422,
                                                                     ColorFormats.uyvy422,
                                                                     ColorFormats.yvyu422,
                                                                     ColorFormats.nv12,
                                                                     ColorFormats.nv21,
                                                                     ColorFormats.yuv411p,
                                                                     ColorFormats.yuva444p,
                                                                     ColorFormats.gray,
                                                                     ColorFormats.yuv410p,
                                                                     ColorFormats.yuva420p16,
                                                                     ColorFormats.yuva420p16,
                                                                     ColorFormats.yuva422p16,
                                                                     ColorFormats.yuva422p16,
                                                                     ColorFormats.yuva444p16,
                                                                     ColorFormats.yuva444p16
                                                                 })
        };
        /// <summary>
        /// Slice threading lets the base split a frame across threads. Timeline support allows the
        /// filter to be enabled only for part of the stream.
        /// </summary>
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        public yaepblur()
            : base(
                ConstKey,
                ConstDescription,
                ConstInputs,
                ConstOutputs,
                ConstSliceThreading,
                ConstTimeline,
                ConstCommands,
                OptionDefinitions)
        {
        }

        /// <summary>
        /// Each range below bounds what Options may hold for that key. Raising a default outside
        /// its min and max would make the default itself invalid.
        /// </summary>
        public static OptionDefCollection OptionDefinitions {
            get;
        } = new OptionDefCollection
            {
                new OptionDefInt(
                    key: @"radius",
                    description: @"set window radius",
                    defaultValue: 3,
                    flags: ConstFlags1,
                    @unit: null,
                    min: 0,
                    max: 32767,
                    type: null),
                new OptionDefInt(
                    key: @"planes",
                    description: @"set planes to filter",
                    defaultValue: 1,
                    flags: ConstFlags1,
                    @unit: null,
                    min: 1,
                    max: 15,
                    type: null),
                new OptionDefInt(
                    key: @"sigma",
                    description: @"set blur strength",
                    defaultValue: 128,
                    flags: ConstFlags1,
                    @unit: null,
                    min: 1,
                    max: 32767,
                    type: null)
            };

        /// <summary>
        /// Values are passed to Options unchecked. Any range enforcement comes from the definitions
        /// above, not from this setter.
        /// </summary>
        [Description(@"Set window radius")]
        [DefaultValue(3)]
        public int? radius {
            get => Options.Int[@"radius"];
            set => Options.Int[@"radius"] = value;
        }

        /// <summary>
        /// r carries radius's description and default, but reads and writes its own key "r" rather
        /// than "radius".
        /// </summary>
        [Description(@"Set window radius")]
        [DefaultValue(3)]
        public int? r {
            get => Options.Int[@"r"];
            set => Options.Int[@"r"] = value;
        }

        [Description(@"Set planes to filter")]
        [DefaultValue(1)]
        public int? planes {
            get => Options.Int[@"planes"];
            set => Options.Int[@"planes"] = value;
        }

        /// <summary>
        /// p carries the description and default of planes, but is stored under its own key "p".
        /// </summary>
        [Description(@"Set planes to filter")]
        [DefaultValue(1)]
        public int? p {
            get => Options.Int[@"p"];
            set => Options.Int[@"p"] = value;
        }

        [Description(@"Set blur strength")]
        [DefaultValue(128)]
        public int? sigma {
            get => Options.Int[@"sigma"];
            set => Options.Int[@"sigma"] = value;
        }

        /// <summary>
        /// s carries the description and default of sigma, but is stored under its own key "s".
        /// </summary>
        [Description(@"Set blur strength")]
        [DefaultValue(128)]
        public int? s {
            get => Options.Int[@"s"];
            set => Options.Int[@"s"] = value;
        }

        }
}
