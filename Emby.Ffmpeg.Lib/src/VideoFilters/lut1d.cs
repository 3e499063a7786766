using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Definitions;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Features.Filters.Pins.TypeConstraints;
using Emby.Ffmpeg.Model.Options.Collections;

// GENERATOR: define --> VideoFilter --> [{"Key":"lut1d","Name":"Adjust colors using a 1D LUT"},{"Description":"Set 1D LUT file name","Key":"file","Name":"file","ValueType":"String"},{"DefaultValue":1,"Description":"Select interpolation mode","Key":"interp","Name":"interp","ValueType":"Int","Values":[{"Description":"Use values from the nearest defined points","Name":"nearest"},{"Description":"Use values from the linear interpolation","Name":"linear"},{"Description":"Use values from the cosine interpolation","Name":"cosine"},{"Description":"Use values from the cubic interpolation","Name":"cubic"},{"Description":"Use values from the spline interpolation","Name":"spline"}]}]
namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// Adjust colors using a 1D LUT.
    /// </summary>
    [Serializable]
    public sealed class lut1d : VideoFilterBase
    {
        /// <summary>
        /// Flags for this filter's options: video parameters used in filtering, combined as
        /// separate bits. The interp value is stored as a raw integer. Its enum numbers matter, not
        /// their declaration order: cubic is 2 and cosine is 3. The default 1 means linear.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        /// <summary>
        /// This is the filter name as FFmpeg knows it and the key given to the base class, so
        /// changing the string changes which filter the graph asks for.
        /// </summary>
        private const string ConstKey = "lut1d";
        /// <summary>
        /// Keep this text the same as the generator line and the class summary.
        /// </summary>
        private const string ConstDescription = "Adjust colors using a 1D LUT";

        /// <summary>
        /// This array is static, so every instance hands the same one to the base constructor. Its
        /// single video input carries the frames to recolour.
        /// </summary>
        private static readonly InputPin[] ConstInputs = { new InputPin("default", MediaType.Video, false) };
        private static readonly OutputPin[] ConstOutputs = { new OutputPin("default", MediaType.Video, PinTypeConstraints.OutputDefault) };

        /// <summary>
        /// Lets FFmpeg split each frame into slices and process them on several threads.
        /// </summary>
        private const bool ConstSliceThreading = true;
        /// <summary>
        /// Timeline support lets FFmpeg's enable expression switch the filter on and off over the
        /// stream.
        /// </summary>
        private const bool ConstTimeline = true;
        /// <summary>
        /// These three flags reach the base constructor as positional bools, so swapping two of
        /// them still compiles. With commands off, file and interp stay fixed while the graph runs.
        /// </summary>
        private const bool ConstCommands = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="lut1d"/> filter.
        /// </summary>
        public lut1d()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// Gets the option definitions that define valid options for this <see cref="lut1d"/> filter.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }

        /// <summary>
        /// Sets the value of the file option (Set 1D LUT file name).
        /// </summary>
        [Description("Set 1D LUT file name")]
        public string file { get => Options.FilePath["file"]; set => Options.FilePath["file"] = value; }

        /// <summary>
        /// Sets the value of the interp option (Select interpolation mode).
        /// <para>nearest : Use values from the nearest defined points</para>
        /// <para>linear : Use values from the linear interpolation</para>
        /// <para>cosine : Use values from the cosine interpolation</para>
        /// <para>cubic : Use values from the cubic interpolation</para>
        /// <para>spline : Use values from the spline interpolation</para>
        /// </summary>
        [Description("Select interpolation mode")]
        [DefaultValue(1)]
        public interpEnum? interp { get => (interpEnum?)Options.Int["interp"]; set => Options.Int["interp"] = (int?)value; }

        /// <summary>
        /// Defines the common nested values for the <see cref="lut1d"/> filter option "interp".
        /// </summary>
        public enum interpEnum
        {
            /// <summary>
            /// Use values from the nearest defined points
            /// </summary>
            [Description("Use values from the nearest defined points")]
            nearest = 0,

            /// <summary>
            /// Use values from the linear interpolation
            /// </summary>
            [Description("Use values from the linear interpolation")]
            linear = 1,

            /// <summary>
            /// Use values from the cosine interpolation
            /// </summary>
            [Description("Use values from the cosine interpolation")]
            cosine = 3,

            /// <summary>
            /// Use values from the cubic interpolation
            /// </summary>
            [Description("Use values from the cubic interpolation")]
            cubic = 2,

            /// <summary>
            /// Use values from the spline interpolation
            /// </summary>
            [Description("Use values from the spline interpolation")]
            spline = 4,

        }

    }

}
