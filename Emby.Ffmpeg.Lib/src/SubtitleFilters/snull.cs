/*
 * Describes a subtitle filter keyed "snull" that passes its input through unchanged and takes no
 * options. Its constructor only hands fixed constants and an empty option collection to
 * SubtitleFilterBase.
 */
namespace Emby.Ffmpeg.Lib.SubtitleFilters
{
    using System;
    using System.Xml.Serialization;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features;
    using Emby.Ffmpeg.Model.Features.Filters;
    using Emby.Ffmpeg.Model.Features.Filters.Pins;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;
    using Emby.Media.Model.Enums;

    /// <summary>
    /// Pass the source unchanged to the output.
    /// </summary>
    [Serializable]
    public sealed class snull
        : SubtitleFilterBase
    {
        private const string ConstKey = @"snull";
        private const string ConstDescription = @"Pass the source unchanged to the output";
        /// <summary>
        /// Both pins are named "default" at index 0. Unlike the pins in show_speaker, they list no
        /// subtitle formats.
        /// </summary>
        private static readonly InputPin[] ConstInputs = new[] { new SubtitleInputPin(@"default", 0, new SubtitleFormats[] {  }) };
        private static readonly OutputPin[] ConstOutputs = new[] { new SubtitleOutputPin(@"default", 0, new SubtitleFormats[] {  }) };
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;
        /// <summary>
        /// The option collection is empty, which is why this class has no typed option properties.
        /// It is still passed to the base constructor, just as the other filters pass theirs.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new()
        {
        };
    
        /// <summary>
        /// The constants declare no slice threading, timeline or command support.
        /// </summary>
        public snull()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        }
}
