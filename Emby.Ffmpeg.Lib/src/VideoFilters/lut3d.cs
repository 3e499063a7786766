using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Definitions;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Features.Filters.Pins.TypeConstraints;
using Emby.Ffmpeg.Model.Options.Collections;

// GENERATOR: define --> VideoFilter --> [{"Key":"lut3d","Name":"Adjust colors using a 3D LUT"},{"Description":"Set 3D LUT file name","Key":"file","Name":"file","ValueType":"String"},{"DefaultValue":1,"Description":"When to process CLUT","Key":"clut","Name":"clut","ValueType":"Int","Values":[{"Description":"Process only first CLUT, ignore rest","Name":"first"},{"Description":"Process all CLUTs","Name":"all"}]},{"DefaultValue":2,"Description":"Select interpolation mode","Key":"interp","Name":"interp","ValueType":"Int","Values":[{"Description":"Use values from the nearest defined points","Name":"nearest"},{"Description":"Interpolate values using the 8 points defining a cube","Name":"trilinear"},{"Description":"Interpolate values using a tetrahedron","Name":"tetrahedral"},{"Description":"Interpolate values using a pyramid","Name":"pyramid"},{"Description":"Interpolate values using a prism","Name":"prism"}]}]
namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// Adjust colors using a 3D LUT.
    /// </summary>
    [Serializable]
    public sealed class lut3d : VideoFilterBase
    {
        /// <summary>
        /// Flags for the file, clut and interp options. clut defaults to 1 (all) and interp to 2
        /// (tetrahedral). Both enums are numbered in declaration order and sent as raw integers, so
        /// renumbering them changes the mode FFmpeg receives.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        /// <summary>
        /// This is the FFmpeg filter name and the key given to the base class, so changing it
        /// changes which filter the graph requests.
        /// </summary>
        private const string ConstKey = "lut3d";
        /// <summary>
        /// Keep this text the same as the generator line and the class summary.
        /// </summary>
        private const string ConstDescription = "Adjust colors using a 3D LUT";

        /// <summary>
        /// This array is static and shared by every instance. Its single video input is the stream
        /// the cube table recolours.
        /// </summary>
        private static readonly InputPin[] ConstInputs = { new InputPin("default", MediaType.Video, false) };
        /// <summary>
        /// The single video output uses the default output constraint.
        /// </summary>
        private static readonly OutputPin[] ConstOutputs = { new OutputPin("default", MediaType.Video, PinTypeConstraints.OutputDefault) };

        /// <summary>
        /// Frames may be split into slices and processed on several threads.
        /// </summary>
        private const bool ConstSliceThreading = true;
        /// <summary>
        /// Timeline support lets an enable expression restrict the filter to chosen times.
        /// </summary>
        private const bool ConstTimeline = true;
        /// <summary>
        /// With commands off, file, clut and interp cannot change while running. The three bools
        /// are passed by position, so their order in the base call matters.
        /// </summary>
        private const bool ConstCommands = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="lut3d"/> filter.
        /// </summary>
        public lut3d()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// Gets the option definitions that define valid options for this <see cref="lut3d"/> filter.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }

        /// <summary>
        /// Sets the value of the file option (Set 3D LUT file name).
        /// </summary>
        [Description("Set 3D LUT file name")]
        public string file { get => Options.FilePath["file"]; set => Options.FilePath["file"] = value; }

        /// <summary>
        /// Sets the value of the clut option (When to process CLUT).
        /// <para>first : Process only first CLUT, ignore rest</para>
        /// <para>all : Process all CLUTs</para>
        /// </summary>
        [Description("When to process CLUT")]
        [DefaultValue(1)]
        public clutEnum? clut { get => (clutEnum?)Options.Int["clut"]; set => Options.Int["clut"] = (int?)value; }

        /// <summary>
        /// Sets the value of the interp option (Select interpolation mode).
        /// <para>nearest : Use values from the nearest defined points</para>
        /// <para>trilinear : Interpolate values using the 8 points defining a cube</para>
        /// <para>tetrahedral : Interpolate values using a tetrahedron</para>
        /// <para>pyramid : Interpolate values using a pyramid</para>
        /// <para>prism : Interpolate values using a prism</para>
        /// </summary>
        [Description("Select interpolation mode")]
        [DefaultValue(2)]
        public interpEnum? interp { get => (interpEnum?)Options.Int["interp"]; set => Options.Int["interp"] = (int?)value; }

        /// <summary>
        /// Defines the common nested values for the <see cref="lut3d"/> filter option "clut".
        /// </summary>
        public enum clutEnum
        {
            /// <summary>
            /// Process only first CLUT, ignore rest
            /// </summary>
            [Description("Process only first CLUT, ignore rest")]
            first = 0,

            /// <summary>
            /// Process all CLUTs
            /// </summary>
            [Description("Process all CLUTs")]
            all = 1,

        }

        /// <summary>
        /// Defines the common nested values for the <see cref="lut3d"/> filter option "interp".
        /// </summary>
        public enum interpEnum
        {
            /// <summary>
            /// Use values from the nearest defined points
            /// </summary>
            [Description("Use values from the nearest defined points")]
            nearest = 0,

            /// <summary>
            /// Interpolate values using the 8 points defining a cube
            /// </summary>
            [Description("Interpolate values using the 8 points defining a cube")]
            trilinear = 1,

            /// <summary>
            /// Interpolate values using a tetrahedron
            /// </summary>
            [Description("Interpolate values using a tetrahedron")]
            tetrahedral = 2,

            /// <summary>
            /// Interpolate values using a pyramid
            /// </summary>
            [Description("Interpolate values using a pyramid")]
            pyramid = 3,

            /// <summary>
            /// Interpolate values using a prism
            /// </summary>
            [Description("Interpolate values using a prism")]
            prism = 4,

        }

    }

}
