using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Options.Indexers;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoEncoders
{
    /// <summary>
    /// Class rawvideo.
    /// </summary>
    [Serializable]
    public sealed class rawvideo : VideoEncoderBase
    {
        /// <summary>
        /// Os the m_ const key
        /// </summary>
        private const string ConstKey = "rawvideo";

        /// <summary>
        /// Os the m_ const description
        /// </summary>
        private const string ConstDescription = "raw video";
        /// <summary>
        /// Os the m_ const general caps
        /// </summary>
        private const GeneralCaps ConstGeneralCaps =
            GeneralCaps.DR1
            | GeneralCaps.Experimental
            ;

        /// <summary>
        /// Os the m_ const threading caps
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Frame;
        /// <summary>
        /// Os the m_ const hw devices
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices =
        {
        };

        /// <summary>
        /// Os the m_ const pixel formats
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats =
        {
        };

        /// <summary>
        /// Gets the option definitions.
        /// </summary>
        /// <value>The option definitions.</value>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };

        #region Properties

        #endregion


        /// <summary>
        /// Initializes a new instance of the <see cref="rawvideo"/> class.
        /// </summary>
        public rawvideo() : base(ConstKey,
            ConstDescription,
            ConstGeneralCaps,
            ConstThreadingCaps,
            ConstHwDevices,
            ConstPixelFormats,
            OptionDefinitions)
        {
        }
    }
}
