/*
 * Describes the setfield filter, which forces the field marking on output video frames. It has one
 * video input and one output. Its single option, mode, is a nullable enum stored as an integer in
 * the inherited Options store. The constructor passes the fixed constants and the static
 * OptionDefinitions to VideoFilterBase.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    // @url: https://ffmpeg.org/ffmpeg-all.html#setfield
    [Serializable]
    public sealed class setfield : VideoFilterBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        private const String ConstKey = "setfield";
        private const String ConstDescription = "Force field for the output video frame";

        private static readonly InputPin[] ConstInputs = new InputPin[] {
            new VideoInputPin(name: @"default", index: 0, colorFormats: AllColorFormats),
        };

        private static readonly OutputPin[] ConstOutputs = new OutputPin[] {
            new VideoOutputPin(name: @"default", index: 0, colorFormats: AllColorFormats),
        };

        private const Boolean ConstSliceThreading = false;
        private const Boolean ConstTimeline = false;
        private const Boolean ConstCommands = false;

        public setfield() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions) { }

        /// <summary>
        /// mode ranges from auto (-1) to prog (2), and its default is auto. The four enum values
        /// are listed with matching names.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection()
        {
            new OptionDefEnum(key: @"mode", description: @"select interlace mode", defaultValue: (Int32)modeEnum.auto, flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering, min: (Int32)modeEnum.auto, max: (Int32)modeEnum.prog, type: null, values: new EnumValueCollection()
            {
                { (Int32)modeEnum.auto, @"auto", @"keep the same input field", AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                { (Int32)modeEnum.bff, @"bff", @"mark as bottom-field-first", AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                { (Int32)modeEnum.tff, @"tff", @"mark as top-field-first", AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                { (Int32)modeEnum.prog, @"prog", @"mark as progressive", AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
            }),
        };

        #region Options
        /// <summary>
        /// The -1 here is the integer value of modeEnum.auto.
        /// </summary>
        [Description(@"Select interlace mode")]
        [DefaultValue(-1)]
        public modeEnum? mode
        {
            // Casts the stored integer back to the enum: a stored 1 reads as tff, and an unset
            // value reads as null.
            get => (modeEnum?)(Int32?)Options.Int[@"mode"];
            // bff stores 0, so a stored 0 means bottom-field-first rather than unset. Only null
            // leaves the option unset.
            set => Options.Int[@"mode"] = (Int32?)(modeEnum?)value;
        }
        #endregion Options

        /// <summary>
        /// auto is -1, which makes it the lower bound of the option's range. These integers must
        /// stay equal to those in the definition above.
        /// </summary>
        public enum modeEnum
        {
            [Description(@"Keep the same input field")]
            auto = -1,
            [Description(@"Mark as bottom-field-first")]
            bff = 0,
            [Description(@"Mark as top-field-first")]
            tff = 1,
            [Description(@"Mark as progressive")]
            prog = 2,
        }
    }
}
