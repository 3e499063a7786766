/*
 * Describes the yaepblur blur filter to the filter model. Constants supply its key, its
 * description, a single video input pin and a single video output pin with identical lists of
 * accepted color formats, and three capability flags. A static OptionDefCollection declares the
 * integer options radius, planes and sigma with their defaults and bounds. The constructor passes
 * everything to VideoFilterBase. Typed int? properties then read and write values through the
 * inherited Options.Int indexer by string key, using the short keys r, p and s as well as the long
 * names.
 */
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
    /// Serialization stores instance state only. The static pins and option definitions live on the
    /// type, are shared by every yaepblur object and are not written out with an instance.
    /// </summary>
    [Serializable]
    public sealed class yaepblur : VideoFilterBase
    {
        /// <summary>
        /// The OR of VideoParam and FilteringParam, so every option definition here carries both
        /// bits.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.FilteringParam;
        /// <summary>
        /// This string is handed to the base constructor as the filter's key; the base receives
        /// this value, not the class name.
        /// </summary>
        private const string ConstKey = @"yaepblur";
        /// <summary>
        /// Human-readable text passed to the base as the filter description. The per-option
        /// descriptions in OptionDefinitions and the Description attributes on the properties are
        /// separate strings.
        /// </summary>
        private const string ConstDescription = @"Yet another edge preserving blur filter";
        /// <summary>
        /// One input pin named "default" at index 0. Its list covers gray, planar YUV with and
        /// without alpha, full-range YUVJ, packed 4:2:2, NV12/NV21 and 32-bit float gray layouts,
        /// at bit depths from 8 to 16. The Be and Le suffixes mark big- and little-endian variants,
        /// and several depths list only one of them. The output pin repeats this list entry for
        /// entry, so a change here has to be made there too to keep both sides declaring the same
        /// formats.
        /// </summary>
        private static readonly InputPin[] ConstInputs = {
            new VideoInputPin(@"default", 0, new ColorFormats[] {
                                                                    ColorFormats.GrayF32Be,
                                                                    ColorFormats.GrayF32Le,
                                                                    ColorFormats.Yuv420P10Le,
                                                                    ColorFormats.Yuv422P10Le,
                                                                    ColorFormats.Yuv444P10Le,
                                                                    ColorFormats.Yuv444P12Be,
                                                                    ColorFormats.Yuv444P12Le,
                                                                    ColorFormats.Yuv444P14Be,
                                                                    ColorFormats.Yuv444P9Be,
                                                                    ColorFormats.Yuv444P9Le,
                                                                    ColorFormats.Yuvj420P,
                                                                    ColorFormats.Yuvj422P,
                                                                    ColorFormats.Yuvj444P,
                                                                    ColorFormats.Yuva420P,
                                                                    ColorFormats.Gray16Be,
                                                                    ColorFormats.Gray16Le,
                                                                    ColorFormats.Yuv420P16Be,
                                                                    ColorFormats.Yuv420P16Le,
                                                                    ColorFormats.Yuv422P16Be,
                                                                    ColorFormats.Yuv422P16Le,
                                                                    ColorFormats.Yuv444P16Be,
                                                                    ColorFormats.Yuv444P16Le,
                                                                    ColorFormats.Yuv420P9Be,
                                                                    ColorFormats.Yuv420P9Le,
                                                                    ColorFormats.Yuv420P12Be,
                                                                    ColorFormats.Yuv420P12Le,
                                                                    ColorFormats.Yuv422P12Be,
                                                                    ColorFormats.Yuv422P12Le,
                                                                    ColorFormats.Yuv420P14Be,
                                                                    ColorFormats.Yuv420P14Le,
                                                                    ColorFormats.Yuv422P14Be,
                                                                    ColorFormats.Yuv422P14Le,
                                                                    ColorFormats.Yuv422P9Be,
                                                                    ColorFormats.Yuv422P9Le,
                                                                    ColorFormats.Yuv420P,
                                                                    ColorFormats.Yuv422P,
                                                                    ColorFormats.Yuv440P,
                                                                    ColorFormats.Yuv444P,
                                                                    ColorFormats.Yuyv422,
                                                                    ColorFormats.Uyvy422,
                                                                    ColorFormats.Yvyu422,
                                                                    ColorFormats.Nv12,
                                                                    ColorFormats.Nv21,
                                                                    ColorFormats.Yuv411P,
                                                                    ColorFormats.Yuva444P,
                                                                    ColorFormats.Gray8,
                                                                    ColorFormats.Yuv410P,
                                                                    ColorFormats.Yuva420P16Be,
                                                                    ColorFormats.Yuva420P16Le,
                                                                    ColorFormats.Yuva422P16Be,
                                                                    ColorFormats.Yuva422P16Le,
                                                                    ColorFormats.Yuva444P16Be,
                                                                    ColorFormats.Yuva444P16Le,
                                                                    ColorFormats.GrayF32Be,
                                                                    ColorFormats.GrayF32Le,
                                                                    ColorFormats.Yuv420P10Le,
                                                                    ColorFormats.Yuv422P10Le,
                                                                    ColorFormats.Yuv444P10Le,
                                                                    ColorFormats.Yuv444P12Be,
                                                                    ColorFormats.Yuv444P12Le,
                                                                    ColorFormats.Yuv444P14Be,
                                                                    ColorFormats.Yuv444P9Be,
                                                                    ColorFormats.Yuv444P9Le,
                                                                    ColorFormats.Yuvj420P,
                                                                    ColorFormats.Yuvj422P,
                                                                    ColorFormats.Yuvj444P,
                                                                    ColorFormats.Yuva420P,
                                                                    ColorFormats.Gray16Be,
                                                                    ColorFormats.Gray16Le,
                                                                    ColorFormats.Yuv420P16Be,
                                                                    ColorFormats.Yuv420P16Le,
                                                                    ColorFormats.Yuv422P16Be,
                                                                    ColorFormats.Yuv422P16Le,
                                                                    ColorFormats.Yuv444P16Be,
                                                                    ColorFormats.Yuv444P16Le,
                                                                    ColorFormats.Yuv420P9Be,
                                                                    ColorFormats.Yuv420P9Le,
                                                                    ColorFormats.Yuv420P12Be,
                                                                    ColorFormats.Yuv420P12Le,
                                                                    ColorFormats.Yuv422P12Be,
                                                                    ColorFormats.Yuv422P12Le,
                                                                    ColorFormats.Yuv420P14Be,
                                                                    ColorFormats.Yuv420P14Le,
                                                                    ColorFormats.Yuv422P14Be,
                                                                    ColorFormats.Yuv422P14Le,
                                                                    ColorFormats.Yuv422P9Be,
                                                                    ColorFormats.Yuv422P9Le,
                                                                    ColorFormats.Yuv420P,
                                                                    ColorFormats.Yuv422P,
                                                                    ColorFormats.Yuv440P,
                                                                    ColorFormats.Yuv444P,
                                                                    ColorFormats.Yuyv422,
                                                                    ColorFormats.Uyvy422,
                                                                    ColorFormats.Yvyu422,
                                                                    ColorFormats.Nv12,
                                                                    ColorFormats.Nv21,
                                                                    ColorFormats.Yuv411P,
                                                                    ColorFormats.Yuva444P,
                                                                    ColorFormats.Gray8,
                                                                    ColorFormats.Yuv410P,
                                                                    ColorFormats.Yuva420P16Be,
                                                                    ColorFormats.Yuva420P16Le,
                                                                    ColorFormats.Yuva422P16Be,
                                                                    ColorFormats.Yuva422P16Le,
                                                                    ColorFormats.Yuva444P16Be,
                                                                    ColorFormats.Yuva444P16Le
                                                                })
        };
        /// <summary>
        /// The single output pin, also named "default" at index 0, mirrors the input pin's format
        /// list in the same order.
        /// </summary>
        private static readonly OutputPin[] ConstOutputs = {
            new VideoOutputPin(@"default", 0, new ColorFormats[] {
                                                                     ColorFormats.GrayF32Be,
                                                                     ColorFormats.GrayF32Le,
                                                                     ColorFormats.Yuv420P10Le,
                                                                     ColorFormats.Yuv422P10Le,
                                                                     ColorFormats.Yuv444P10Le,
                                                                     ColorFormats.Yuv444P12Be,
                                                                     ColorFormats.Yuv444P12Le,
                                                                     ColorFormats.Yuv444P14Be,
                                                                     ColorFormats.Yuv444P9Be,
                                                                     ColorFormats.Yuv444P9Le,
                                                                     ColorFormats.Yuvj420P,
                                                                     ColorFormats.Yuvj422P,
                                                                     ColorFormats.Yuvj444P,
                                                                     ColorFormats.Yuva420P,
                                                                     ColorFormats.Gray16Be,
                                                                     ColorFormats.Gray16Le,
                                                                     ColorFormats.Yuv420P16Be,
                                                                     ColorFormats.Yuv420P16Le,
                                                                     ColorFormats.Yuv422P16Be,
                                                                     ColorFormats.Yuv422P16Le,
                                                                     ColorFormats.Yuv444P16Be,
                                                                     ColorFormats.Yuv444P16Le,
                                                                     ColorFormats.Yuv420P9Be,
                                                                     ColorFormats.Yuv420P9Le,
                                                                     ColorFormats.Yuv420P12Be,
                                                                     ColorFormats.Yuv420P12Le,
                                                                     ColorFormats.Yuv422P12Be,
                                                                     ColorFormats.Yuv422P12Le,
                                                                     ColorFormats.Yuv420P14Be,
                                                                     ColorFormats.Yuv420P14Le,
                                                                     ColorFormats.Yuv422P14Be,
                                                                     ColorFormats.Yuv422P14Le,
                                                                     ColorFormats.Yuv422P9Be,
                                                                     ColorFormats.Yuv422P9Le,
                                                                     ColorFormats.Yuv420P,
                                                                     ColorFormats.Yuv422P,
                                                                     ColorFormats.Yuv440P,
                                                                     ColorFormats.Yuv444P,
                                                                     ColorFormats.Yuyv422,
                                                                     ColorFormats.Uyvy422,
                                                                     ColorFormats.Yvyu422,
                                                                     ColorFormats.Nv12,
                                                                     ColorFormats.Nv21,
                                                                     ColorFormats.Yuv411P,
                                                                     ColorFormats.Yuva444P,
                                                                     ColorFormats.Gray8,
                                                                     ColorFormats.Yuv410P,
                                                                     ColorFormats.Yuva420P16Be,
                                                                     ColorFormats.Yuva420P16Le,
                                                                     ColorFormats.Yuva422P16Be,
                                                                     ColorFormats.Yuva422P16Le,
                                                                     ColorFormats.Yuva444P16Be,
                                                                     ColorFormats.Yuva444P16Le,
                                                                     ColorFormats.GrayF32Be,
                                                                     ColorFormats.GrayF32Le,
                                                                     ColorFormats.Yuv420P10Le,
                                                                     ColorFormats.Yuv422P10Le,
                                                                     ColorFormats.Yuv444P10Le,
                                                                     ColorFormats.Yuv444P12Be,
                                                                     ColorFormats.Yuv444P12Le,
                                                                     ColorFormats.Yuv444P14Be,
                                                                     ColorFormats.Yuv444P9Be,
                                                                     ColorFormats.Yuv444P9Le,
                                                                     ColorFormats.Yuvj420P,
                                                                     ColorFormats.Yuvj422P,
                                                                     ColorFormats.Yuvj444P,
                                                                     ColorFormats.Yuva420P,
                                                                     ColorFormats.Gray16Be,
                                                                     ColorFormats.Gray16Le,
                                                                     ColorFormats.Yuv420P16Be,
                                                                     ColorFormats.Yuv420P16Le,
                                                                     ColorFormats.Yuv422P16Be,
                                                                     ColorFormats.Yuv422P16Le,
                                                                     ColorFormats.Yuv444P16Be,
                                                                     ColorFormats.Yuv444P16Le,
                                                                     ColorFormats.Yuv420P9Be,
                                                                     ColorFormats.Yuv420P9Le,
                                                                     ColorFormats.Yuv420P12Be,
                                                                     ColorFormats.Yuv420P12Le,
                                                                     ColorFormats.Yuv422P12Be,
                                                                     ColorFormats.Yuv422P12Le,
                                                                     ColorFormats.Yuv420P14Be,
                                                                     ColorFormats.Yuv420P14Le,
                                                                     ColorFormats.Yuv422P14Be,
                                                                     ColorFormats.Yuv422P14Le,
                                                                     ColorFormats.Yuv422P9Be,
                                                                     ColorFormats.Yuv422P9Le,
                                                                     ColorFormats.Yuv420P,
                                                                     ColorFormats.Yuv422P,
                                                                     ColorFormats.Yuv440P,
                                                                     ColorFormats.Yuv444P,
                                                                     ColorFormats.Yuyv422,
                                                                     ColorFormats.Uyvy422,
                                                                     ColorFormats.Yvyu422,
                                                                     ColorFormats.Nv12,
                                                                     ColorFormats.Nv21,
                                                                     ColorFormats.Yuv411P,
                                                                     ColorFormats.Yuva444P,
                                                                     ColorFormats.Gray8,
                                                                     ColorFormats.Yuv410P,
                                                                     ColorFormats.Yuva420P16Be,
                                                                     ColorFormats.Yuva420P16Le,
                                                                     ColorFormats.Yuva422P16Be,
                                                                     ColorFormats.Yuva422P16Le,
                                                                     ColorFormats.Yuva444P16Be,
                                                                     ColorFormats.Yuva444P16Le
                                                                 })
        };
        /// <summary>
        /// Passed to the base as the slice-threading value; it is true here, as it is for yadif.
        /// </summary>
        private const bool ConstSliceThreading = true;
        /// <summary>
        /// Passed to the base as the timeline value, true here.
        /// </summary>
        private const bool ConstTimeline = true;
        /// <summary>
        /// Passed to the base as the commands value, false here, as it is in the other two filters.
        /// </summary>
        private const bool ConstCommands = false;

        /// <summary>
        /// A positional call whose eight arguments must follow the base constructor's parameter
        /// order: key, description, inputs, outputs, the three booleans, then OptionDefinitions.
        /// Every instance receives references to the same static objects, so nothing per-instance
        /// is allocated here beyond the base's own state.
        /// </summary>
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
        /// The static auto-property initializer builds this once, before the first instance is
        /// constructed, so the constructor never passes null. It holds three OptionDefInt entries,
        /// each with ConstFlags1 and no unit or type. Ranges are radius 0..32767 (default 3),
        /// planes 1..15 (default 1) and sigma 1..32767 (default 128). 32767 is the largest 16-bit
        /// signed integer, and 15 is the largest value using only the four low bits. A radius of 0
        /// is allowed, while planes and sigma both start at 1.
        /// </summary>
        public static OptionDefCollection OptionDefinitions {
            // The property is getter-only, so the reference cannot be replaced. The entries in the
            // shared collection are still one object used by every instance, and any change to
            // them would reach all instances.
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
        /// The attribute's 3 mirrors the radius definition's defaultValue. DefaultValueAttribute is
        /// metadata only and does not place 3 into Options.
        /// </summary>
        [Description(@"Set window radius")]
        [DefaultValue(3)]
        public int? radius {
            // Returns whatever int? the indexer holds under "radius". The getter does no checking
            // against the 0..32767 bounds declared above.
            get => Options.Int[@"radius"];
            // Writes the value unchanged, null included; for example, setting 5 stores 5 under
            // "radius".
            set => Options.Int[@"radius"] = value;
        }

        /// <summary>
        /// A short-name property with the same description and default attribute as radius. It
        /// reads and writes under the key "r", a different string from "radius".
        /// </summary>
        [Description(@"Set window radius")]
        [DefaultValue(3)]
        public int? r {
            // Reads the int? stored under "r" with no conversion.
            get => Options.Int[@"r"];
            // Stores the assigned int? under "r" as given.
            set => Options.Int[@"r"] = value;
        }

        /// <summary>
        /// The attribute's 1 matches the planes definition's default and lies inside its 1..15
        /// range.
        /// </summary>
        [Description(@"Set planes to filter")]
        [DefaultValue(1)]
        public int? planes {
            // A plain int? read of "planes", with no enum cast as in yadif; any integer the
            // indexer holds is returned as is.
            get => Options.Int[@"planes"];
            // Stores the value as given; for example, assigning 3 writes 3 under "planes".
            set => Options.Int[@"planes"] = value;
        }

        /// <summary>
        /// The short-name counterpart of planes, keyed "p", with the same description and default
        /// attribute.
        /// </summary>
        [Description(@"Set planes to filter")]
        [DefaultValue(1)]
        public int? p {
            // Reads the int? stored under "p".
            get => Options.Int[@"p"];
            // Writes the int? under "p" unchanged.
            set => Options.Int[@"p"] = value;
        }

        /// <summary>
        /// The attribute's 128 mirrors the sigma definition. That definition's minimum of 1
        /// excludes 0, unlike radius.
        /// </summary>
        [Description(@"Set blur strength")]
        [DefaultValue(128)]
        public int? sigma {
            // A plain int? read of "sigma", with no range check.
            get => Options.Int[@"sigma"];
            // Writes the value unchanged, so setting 200 stores 200.
            set => Options.Int[@"sigma"] = value;
        }

        /// <summary>
        /// The short-name counterpart of sigma, keyed "s", with the same description and default
        /// attribute.
        /// </summary>
        [Description(@"Set blur strength")]
        [DefaultValue(128)]
        public int? s {
            // Reads the int? stored under "s".
            get => Options.Int[@"s"];
            // Writes the int? under "s" unchanged.
            set => Options.Int[@"s"] = value;
        }

        }
}
