/*
 * Describes the hwdownload filter, which turns a hardware frame into a normal frame. Only a key,
 * description, pins and three capability flags go to the VideoFilterBase constructor, and no
 * option definitions or option properties are declared.
 */
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    ///<summary>
    ///Originally from: https://ffmpeg.org/ffmpeg-all.html#hwdownload
    ///Download a hardware frame to a normal frame
    ///</summary>
    [System.Serializable]
    public sealed class hwdownload : VideoFilterBase
    {
        private const string ConstKey = "hwdownload";
        private const string ConstDescription = "Download a hardware frame to a normal frame";
        /// <summary>
        /// Both pins use the inherited AllColorFormats list, so the metadata places no format
        /// restriction on either side.
        /// </summary>
        private static readonly InputPin[] ConstInputs =
        {
            new VideoInputPin("default", 0, AllColorFormats),
        };
        private static readonly OutputPin[] ConstOutputs =
        {
            new VideoOutputPin("default", 0, AllColorFormats),
        };
        /// <summary>
        /// Slice threading, timeline and commands are all reported as false.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        ///<summary>
        ///Constructors
        ///</summary>
        public hwdownload() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions) { }

        ///<summary>
        ///FFmpeg Option Definitions
        ///</summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };
    }
}
