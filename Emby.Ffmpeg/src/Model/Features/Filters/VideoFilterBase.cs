/*
 * Base for video filters: it hands every constructor argument unchanged to FilterBase and adds the
 * extra_hw_frames option and a list of all pixel formats.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Model.Features.Filters
{
    /// <summary>
    /// A video filter.
    /// </summary>
    [Serializable]
    public abstract class VideoFilterBase : FilterBase
    {
        protected VideoFilterBase(string key, string description, IEnumerable<InputPin> inputs, IEnumerable<OutputPin> outputs, bool sliceThreading, bool timeline, bool commands, OptionDefCollection optionDefinitions)
            : base(key, description, inputs, outputs, sliceThreading, timeline, commands, optionDefinitions)
        {
        }

        /// <summary>
        /// Reads and writes the extra_hw_frames key of the filter's option bag; once set, the graph
        /// renders it as extra_hw_frames=N among the filter's options.
        /// </summary>
        public int? extra_hw_frames { get => Options.Int["extra_hw_frames"]; set => Options.Int["extra_hw_frames"] = value; }

        /// <summary>
        /// Every pixel format, for pads that accept any format.
        /// </summary>
        public static ColorFormats[] AllColorFormats { get; } = (((ColorFormats[])Enum.GetValues(typeof(ColorFormats))).Where(e => (int)e != 0)).ToArray();
    }
}
