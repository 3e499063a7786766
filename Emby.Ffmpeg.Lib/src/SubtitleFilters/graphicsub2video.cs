/*
 * Describes a filter keyed "graphicsub2video" that turns bitmap subtitles from one subtitle input
 * into video frames on one bgra video output. The static constructor builds the pins and three
 * option definitions. The instance constructor then passes them to SubtitleFilterBase. Each
 * property reads and writes Options under its definition's key.
 */
using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using System;
using System.ComponentModel;
using System.Drawing;

namespace Emby.Ffmpeg.Lib.SubtitleFilters
{
    [Serializable]
    public sealed class graphicsub2video : SubtitleFilterBase
    {
        #region enums


        #endregion enums

        /// <summary>
        /// VideoParam replaces Subtitles here, tagging these options as settings of the produced
        /// video.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Filtering | AvOptionFlags.VideoParam;
        private const string ConstKey = "graphicsub2video";
        private const string ConstDescription = "Convert graphical subtitles to video";
        private static readonly InputPin[] ConstInputs;
        private static readonly OutputPin[] ConstOutputs;
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        public graphicsub2video()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; }

        [Description("Set output frame size")]
        public Size? size { get => Options.ImageSize["size"]; set => Options.ImageSize["size"] = value; }

        /// <summary>
        /// A separate option under its own key "s". The accessor keeps it apart from "size", so
        /// setting one property does not change the other.
        /// </summary>
        [Description("Set output frame size")]
        public Size? s { get => Options.ImageSize["s"]; set => Options.ImageSize["s"] = value; }

        [Description("Cache output frames")]
        [DefaultValue(true)]
        public bool? use_caching { get => Options.Bool["use_caching"]; set => Options.Bool["use_caching"] = value; }

        static graphicsub2video()
        {
            ConstInputs = new InputPin[] { new SubtitleInputPin("default", 0, new[] { SubtitleFormats.Bitmap }) };
            // The only output pin carries video, and bgra is its only listed color format.
            ConstOutputs = new OutputPin[] { new VideoOutputPin("default", 0, new[] { ColorFormats.bgra }) };

            var optionDefinitions = new OptionDefCollection();
            // Both size options register null as default, so the definition fixes no frame size.
            optionDefinitions.Add(new OptionDefImageSize("size", "set output frame size", null, ConstFlags1));
            optionDefinitions.Add(new OptionDefImageSize("s", "set output frame size", null, ConstFlags1));
            // The default true, with its text "True", matches the DefaultValue attribute on
            // use_caching.
            optionDefinitions.Add(new OptionDefBool("use_caching", "Cache output frames", true, "True", ConstFlags1));
            OptionDefinitions = optionDefinitions;
        }
    }
}
