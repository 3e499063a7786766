/*
 * Describes the ffmpeg "format" video filter. Its only option, pix_fmts, is a '|'-separated list
 * of pixel format names, for example "yuv420p|nv12". The constructor passes the constants and that
 * one definition to VideoFilterBase, and the property forwards to the inherited Options string
 * store under the same key.
 */
namespace Emby.Ffmpeg.Lib.VideoFilters
{
    using System;
    using System.ComponentModel;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Filters;
    using Emby.Ffmpeg.Model.Features.Filters.Pins;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;
    using Emby.Media.Model.Enums;

    /// <summary>
    /// Class format.
    /// </summary>
    [Serializable]
    public sealed class format : VideoFilterBase
    {
        #region Avfilter Members

        #region Private Fields

        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        private const string ConstKey = "format";
        private const string ConstDescription = "Convert the input video to one of the specified pixel formats";
        /// <summary>
        /// Unlike filters that pass AllColorFormats, both pins here are built with an empty
        /// ColorFormats array, so the only format names this class carries come from pix_fmts.
        /// </summary>
        private static readonly InputPin[] ConstInputs = new InputPin[] { new VideoInputPin("default", 0, new ColorFormats[0]) };
        private static readonly OutputPin[] ConstOutputs = new OutputPin[] { new VideoOutputPin("default", 0, new ColorFormats[0]) };
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        #endregion Private Fields

        #endregion Avfilter Members

        #region Public Properties

        /// <summary>
        /// Gets the option defs.
        /// </summary>
        /// <value>The option defs.</value>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection(new OptionDefBase[]
            {
                new OptionDefString("pix_fmts", "A '|'-separated list of pixel formats", null, ConstFlags1),
            });

        #region Parameters

        /// <summary>
        /// Gets or sets the pix_fmts.
        /// </summary>
        /// <value>The pix_fmts.</value>
        [Description("A '|'-separated list of pixel formats")]
        public string pix_fmts
        {
            // The string is stored and returned as it is. This class neither splits it on '|' nor
            // checks the names, and its definition defaults to null.
            get => Options.String["pix_fmts"];
            set => Options.String["pix_fmts"] = value;
        }
        #endregion Parameters

        #endregion Public Properties

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="format"/> class.
        /// </summary>
        public format()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        #endregion Constructors
    }
}
