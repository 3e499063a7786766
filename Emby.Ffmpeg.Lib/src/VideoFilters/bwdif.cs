/*
 * Describes the bwdif deinterlacing filter to the video filter framework. Private constants give
 * its key, its description, one default video input pin and one default video output pin, and its
 * flags: slice threading and timeline on, commands off. The constructor passes these, with the
 * static option definitions, to VideoFilterBase. The option properties keep their values as
 * integers in the inherited Options store and cast them to and from the nullable enums.
 */
using Emby.Ffmpeg.Model;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    [Serializable]
    public sealed class bwdif
        : VideoFilterBase
    {
        #region Enumerations

        public enum deintEnum
        {
            [Description("Deinterlace all frames")]
            all = 0,
            [Description("Only deinterlace frames marked as interlaced")]
            interlaced = 1
        }

        public enum modeEnum
        {
            [Description("Send one frame for each frame")]
            send_frame = 0,
            [Description("Send one frame for each field")]
            send_field = 1
        }

        /// <summary>
        /// auto is -1 rather than the next number after bff. Choosing auto stores -1 in the
        /// "parity" entry, while tff and bff store 0 and 1.
        /// </summary>
        public enum parityEnum
        {
            [Description("Assume top field first")]
            tff = 0,
            [Description("Assume bottom field first")]
            bff = 1,
            [Description("Auto detect parity")]
            auto = -1
        }

        #endregion Enumerations

        #region Constructors

        /// <summary>
        /// Every argument is a static member, so all instances share the key, pins, flags and
        /// option definitions. Settings made through the properties go to the inherited Options
        /// store.
        /// </summary>
        public bwdif()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        #endregion Constructors

        #region FFmpeg Filter Properties

        private const AvOptionFlags
            ConstFlags1 = AvOptionFlags.AV_OPT_FLAG_VIDEO_PARAM | AvOptionFlags.AV_OPT_FLAG_FILTERING_PARAM;

        private const string
            ConstKey = "bwdif";

        private const string
            ConstDescription = "Deinterlace the input image";

        private static readonly InputPin[]
            ConstInputs = new InputPin[] {
                new VideoInputPin ("default", 0, NvencSupport.supportedPixelFormats())
    };

        private static readonly OutputPin[]
            ConstOutputs = new OutputPin[] {
                new VideoOutputPin ("default", 0, NvencSupport.supportedPixelFormats())
    };

        private const bool
            ConstSliceThreading = true;

        private const bool
            ConstTimeline = true;

        private const bool
            ConstCommands = false;

        public static OptionDefCollection OptionDefinitions { get; }

        #endregion FFmpeg Filter Properties

        #region FFmpeg Options Properties

        /// <summary>
        /// DefaultValue is only System.ComponentModel metadata that documents send_field as the
        /// default; it writes nothing into Options.
        /// </summary>
        [Description("Specify the interlacing mode")]
        [DefaultValue(modeEnum.send_field)]
        public modeEnum? mode
        {
            // Casting int? to modeEnum? keeps null as null, so an unset entry reads back as null
            // and a stored 1 reads back as send_field.
            get => (modeEnum?)Options.Int["mode"];
            set => Options.Int["mode"] = (int?)value;
        }

        [Description("Specify the assumed picture field parity")]
        [DefaultValue(parityEnum.auto)]
        public parityEnum? parity
        {
            get => (parityEnum?)Options.Int["parity"];
            set => Options.Int["parity"] = (int?)value;
        }

        [Description("Specify which frames to deinterlace")]
        [DefaultValue(deintEnum.all)]
        public deintEnum? deint
        {
            get => (deintEnum?)Options.Int["deint"];
            set => Options.Int["deint"] = (int?)value;
        }

        #endregion FFmpeg Options Properties
    }
}
