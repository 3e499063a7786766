/*
 * Describes the ffmpeg convolution video filter as a typed object with one video input pin, one
 * video output pin, and options for up to four planes. Each property reads and writes a named
 * entry in the Options store inherited from VideoFilterBase. The store holds the option name, not
 * the property name. Option names start with the plane digit 0 to 3, so MatrixPlane1 maps to "0m"
 * and MatrixPlane4 maps to "3m". The constructor hands all static settings to the base class in
 * one fixed order.
 */
namespace Emby.Ffmpeg.Lib.VideoFilters
{
    using System;
    using System.ComponentModel;
    using Model.Enums;
    using Ffmpeg.Model.Features.Filters;
    using Ffmpeg.Model.Features.Filters.Pins;
    using Ffmpeg.Model.Options.Collections;
    using Ffmpeg.Model.Options.Definitions;

    /// <summary>
    /// Every instance carries the same key, description, pins and capability flags, and instances
    /// differ only in the option values set through the properties.
    /// </summary>
    [Serializable]
    public sealed class convolution : VideoFilterBase
    {
        #region Variables

        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Filtering | AvOptionFlags.VideoParam;
        private const string ConstKey = "convolution";
        private const string ConstDescription = "Apply convolution filter";
        /// <summary>
        /// The pin arrays are static, so every instance passes the same array objects to the base
        /// constructor.
        /// </summary>
        private static readonly InputPin[] ConstInputs = {new VideoInputPin()};
        private static readonly OutputPin[] ConstOutputs = {new VideoOutputPin()};
        /// <summary>
        /// Slice threading and timeline support are declared, while runtime commands are not; these
        /// three flags follow the pins in the base constructor call.
        /// </summary>
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        #endregion Variables

        #region Constructors

        /// <summary>
        /// The base arguments are positional: key, description, inputs, outputs, slice threading,
        /// timeline, commands, then the option definitions. Swapping two of the bool constants
        /// would silently change which capability is declared.
        /// </summary>
        public convolution() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs,
            ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        #endregion Constructors

        #region Properties
        public static OptionDefCollection OptionDefinitions { get; }
        
        /// <summary>
        /// The matrix is a string passed straight through to the store. DefaultValue only records
        /// null as metadata and does not initialise the option, so an unset matrix reads back as
        /// whatever the store returns for "0m".
        /// </summary>
        [Description("Set matrix for 1st plane")]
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
        /// Rdiv and bias are nullable floats, so a caller can pass null through to the store. The
        /// four rdiv and four bias properties differ only in the plane digit of their key.
        /// </summary>
        [Description("Set rdiv for 1st plane")]
        [DefaultValue(0)]
        public float? RdivPlane1 { get => Options.Float["0rdiv"]; set => Options.Float["0rdiv"] = value; }
        
        [Description("Set rdiv for 2nd plane")]
        [DefaultValue(0)]
        public float? RdivPlane2 { get => Options.Float["1rdiv"]; set => Options.Float["1rdiv"] = value; }
        
        [Description("Set rdiv for 3rd plane")]
        [DefaultValue(0)]
        public float? RdivPlane3 { get => Options.Float["2rdiv"]; set => Options.Float["2rdiv"] = value; }
        
        [Description("Set rdiv for 4th plane")]
        [DefaultValue(0)]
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

        /// <summary>
        /// The mode is kept in the Int store and cast in both directions. Null stays null, and a
        /// stored value outside 0 to 2, such as 5, casts to an unnamed MatrixModePlane1Enum value
        /// without any error.
        /// </summary>
        [Description("Set matrix mode for 1st plane")]
        [DefaultValue(0)]
        public MatrixModePlane1Enum? MatrixModePlane1
        {
            get => (MatrixModePlane1Enum?) Options.Int["0mode"];
            set => Options.Int["0mode"] = (int?) value;
        }
        [Description("Set matrix mode for 2nd plane")]
        [DefaultValue(0)]
        public MatrixModePlane2Enum? MatrixModePlane2
        {
            get => (MatrixModePlane2Enum?) Options.Int["1mode"];
            set => Options.Int["1mode"] = (int?) value;
        }
        [Description("Set matrix mode for 3rd plane")]
        [DefaultValue(0)]
        public MatrixModePlane3Enum? MatrixModePlane3
        {
            get => (MatrixModePlane3Enum?) Options.Int["2mode"];
            set => Options.Int["2mode"] = (int?) value;
        }
        [Description("Set matrix mode for 4th plane")]
        [DefaultValue(0)]
        public MatrixModePlane4Enum? MatrixModePlane4
        {
            get => (MatrixModePlane4Enum?) Options.Int["3mode"];
            set => Options.Int["3mode"] = (int?) value;
        }
        
        /// <summary>
        /// Each plane has its own enum type with identical members, so a MatrixModePlane1Enum value
        /// cannot be assigned to MatrixModePlane2 without a cast. The numbers 0, 1 and 2 are what
        /// the Int store holds, and the default 0 selects square.
        /// </summary>
        public enum MatrixModePlane1Enum
        {
            [Description("Square matrix")] square = 0,
            [Description("Single row matrix")] row = 1,
            [Description("Single column matrix")] column = 2
        }
        public enum MatrixModePlane2Enum
        {
            [Description("Square matrix")] square = 0,
            [Description("Single row matrix")] row = 1,
            [Description("Single column matrix")] column = 2
        }
        public enum MatrixModePlane3Enum
        {
            [Description("Square matrix")] square = 0,
            [Description("Single row matrix")] row = 1,
            [Description("Single column matrix")] column = 2
        }
        public enum MatrixModePlane4Enum
        {
            [Description("Square matrix")] square = 0,
            [Description("Single row matrix")] row = 1,
            [Description("Single column matrix")] column = 2
        }
        #endregion Properties
    }
}
