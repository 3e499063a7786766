/*
 * Describes the CUDA variant of the thumbnail filter, with the same single n option as thumbnail.
 * It differs in its key, in having timeline support turned off, and in having one default video
 * input pin and one output pin, each limited to the cuda color format. The static constructor
 * fills OptionDefinitions before the first instance is built, so the collection is ready when the
 * constructor passes it to VideoFilterBase.
 */
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using System;
using System.ComponentModel;

using Emby.Ffmpeg.Model.Enums;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    [Serializable]
    public sealed class thumbnail_cuda : VideoFilterBase
    {
        const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        private const string ConstKey = @"thumbnail_cuda";
        private const string ConstDescription = @"Select the most representative frame in a given sequence of consecutive frames";
        /// <summary>
        /// Both pins are named default, sit at index 0, and list ColorFormats.cuda as their only
        /// accepted format, so input and output are declared in that format alone.
        /// </summary>
        private static readonly InputPin[] ConstInputs = {
            new VideoInputPin(@"default", 0, new[]{ColorFormats.cuda})
        };
        private static readonly OutputPin[] ConstOutputs = {
            new VideoOutputPin(@"default", 0, new[]{ColorFormats.cuda})
        };
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        public thumbnail_cuda() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions) { }

        #region Options
        public static OptionDefCollection OptionDefinitions { get; }

        static thumbnail_cuda()
        {
            OptionDefCollection Options = new OptionDefCollection();

            // Same definition as the plain thumbnail filter, with default 100 and range 2 to
            // int.MaxValue. The key n must match the string the property uses, since the accessor
            // looks the value up by that key.
            Options.Add(new OptionDefInt(@"n", @"set the frames batch size", 100, ConstFlags1, 2, int.MaxValue));

            OptionDefinitions = Options;
        }

        [Description("Set the frames batch size")]
        [DefaultValue(100)]
        public int? n { get => Options.Int["n"]; set => Options.Int["n"] = value; }
        #endregion
    }
}
