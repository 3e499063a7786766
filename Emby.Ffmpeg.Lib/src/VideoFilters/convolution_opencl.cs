/*
 * Describes the OpenCL convolution video filter, whose single input pin and single output pin
 * accept only nv12. A static constructor builds the option definitions before any instance exists:
 * twelve entries, giving each of four planes a matrix string, an rdiv and a bias. Each instance
 * constructor passes that shared collection to VideoFilterBase. The properties then read and write
 * the same option names through the inherited Options store. Their DefaultValue attributes repeat
 * the defaults declared in those definitions. Unlike convolution, no per-plane mode option is
 * defined here.
 */
namespace Emby.Ffmpeg.Lib.VideoFilters
{
    using System;
    using System.ComponentModel;
    using Ffmpeg.Model.Enums;
    using Media.Model.Enums;
    using Ffmpeg.Model.Features.Filters;
    using Ffmpeg.Model.Features.Filters.Pins;
    using Ffmpeg.Model.Options.Collections;
    using Ffmpeg.Model.Options.Definitions;

    [Serializable]
    public sealed class convolution_opencl : VideoFilterBase
    {
        #region Variables

        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Filtering | AvOptionFlags.VideoParam;
        private const string ConstKey = "convolution_opencl";
        private const string ConstDescription = "Apply convolution mask to input video";

        /// <summary>
        /// The pin is named default at index 0 and lists nv12 as its only color format, which
        /// restricts this input to nv12.
        /// </summary>
        private static readonly InputPin[] ConstInputs =
            {new VideoInputPin("default", 0, new[] {ColorFormats.nv12})};

        private static readonly OutputPin[] ConstOutputs =
            {new VideoOutputPin("default", 0, new[] {ColorFormats.nv12})};

        /// <summary>
        /// None of slice threading, timeline support or runtime commands is declared for this
        /// filter.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        /// <summary>
        /// C# runs the static constructor before the first instance is built, so OptionDefinitions
        /// is already filled when the instance constructor reads it for the base call. The get-only
        /// auto-property can only be assigned here.
        /// </summary>
        static convolution_opencl()
        {
            OptionDefCollection odf = new OptionDefCollection();
            odf.Add(new OptionDefString("0m", "set matrix for 2nd plane", null, ConstFlags1));
            odf.Add(new OptionDefString("1m", "set matrix for 2nd plane", null, ConstFlags1));
            odf.Add(new OptionDefString("2m", "set matrix for 3rd plane", null, ConstFlags1));
            odf.Add(new OptionDefString("3m", "set matrix for 4th plane", null, ConstFlags1));
            // Every rdiv entry defaults to 1, and every float entry is declared with the bounds 0
            // and int.MaxValue, so a negative bias lies outside its declared range.
            odf.Add(new OptionDefFloat("0rdiv", "set rdiv for 1nd plane", 1, ConstFlags1, 0, int.MaxValue));
            odf.Add(new OptionDefFloat("1rdiv", "set rdiv for 2nd plane", 1, ConstFlags1, 0, int.MaxValue));
            odf.Add(new OptionDefFloat("2rdiv", "set rdiv for 3rd plane", 1, ConstFlags1, 0, int.MaxValue));
            odf.Add(new OptionDefFloat("3rdiv", "set rdiv for 4th plane", 1, ConstFlags1, 0, int.MaxValue));
            odf.Add(new OptionDefFloat("0bias", "set bias for 1st plane", 0, ConstFlags1, 0, int.MaxValue));
            odf.Add(new OptionDefFloat("1bias", "set bias for 2nd plane", 0, ConstFlags1, 0, int.MaxValue));
            odf.Add(new OptionDefFloat("2bias", "set bias for 3rd plane", 0, ConstFlags1, 0, int.MaxValue));
            odf.Add(new OptionDefFloat("3bias", "set bias for 4th plane", 0, ConstFlags1, 0, int.MaxValue));
            // Assigned once; every later instance shares this same collection object.
            OptionDefinitions = odf;
        }
        #endregion Variables

        #region Constructors

        /// <summary>
        /// Same positional base call as the other filters: key, description, pins, the three
        /// capability flags, then the definitions built in the static constructor.
        /// </summary>
        public convolution_opencl() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs,
            ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        #endregion Constructors

        #region Properties

        public static OptionDefCollection OptionDefinitions { get; }
        
        [Description("Set matrix for 2nd plane")]
        [DefaultValue(null)]
        public string MatrixPlane1 { get => Options.String["0m"]; set => Options.String["0m"] = value; }
        
        [Description("Set matrix for 2nd plane")]
        [DefaultValue(null)]
        public string MatrixPlane2 { get => Options.String["1m"]; set => Options.String["1m"] = value; }
        
        [Description("Set matrix for 3rd plane")]
        [DefaultValue(null)]
        public string MatrixPlane3 { get => Options.String["2m"]; set => Options.String["2m"] = value; }
        
        [Description("Set matrix for 4th plane")]
        [DefaultValue(null)]
        public string MatrixPlane4 { get => Options.String["3m"]; set => Options.String["3m"] = value; }

        /// <summary>
        /// The DefaultValue of 1 on the four rdiv properties matches the "0rdiv" to "3rdiv"
        /// definitions above. Changing one without the other would leave the metadata and the
        /// definitions disagreeing.
        /// </summary>
        [Description("Set rdiv for 1nd plane")]
        [DefaultValue(1)]
        public float? RdivPlane1 { get => Options.Float["0rdiv"]; set => Options.Float["0rdiv"] = value; }
        
        [Description("Set rdiv for 2nd plane")]
        [DefaultValue(1)]
        public float? RdivPlane2 { get => Options.Float["1rdiv"]; set => Options.Float["1rdiv"] = value; }
        
        [Description("Set rdiv for 3rd plane")]
        [DefaultValue(1)]
        public float? RdivPlane3 { get => Options.Float["2rdiv"]; set => Options.Float["2rdiv"] = value; }
        
        [Description("Set rdiv for 4th plane")]
        [DefaultValue(1)]
        public float? RdivPlane4 { get => Options.Float["3rdiv"]; set => Options.Float["3rdiv"] = value; }
        
        [Description("Set bias for 1st plane")]
        [DefaultValue(0)]
        public float? BiasPlane1 { get => Options.Float["0bias"]; set => Options.Float["0bias"] = value; }
        
        [Description("Set bias for 2nd plane")]
        [DefaultValue(0)]
        public float? BiasPlane2 { get => Options.Float["1bias"]; set => Options.Float["1bias"] = value; }
        
        [Description("Set bias for 3rd plane")]
        [DefaultValue(0)]
        public float? BiasPlane3 { get => Options.Float["2bias"]; set => Options.Float["2bias"] = value; }
        
        [Description("Set bias for 4th plane")]
        [DefaultValue(0)]
        public float? BiasPlane4 { get => Options.Float["3bias"]; set => Options.Float["3bias"] = value; }
        #endregion Properties
    }
}
