/*
 * Registers the h264_omx encoder with the base encoder model by passing a fixed key, description,
 * Hardware and Delay capabilities, no threading capabilities and empty device and pixel-format
 * lists to the base constructor.
 */
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Types;
using System;

namespace Emby.Ffmpeg.Lib.VideoEncoders
{
    [Serializable]
    public sealed class h264_omx
        : VideoEncoderBase
    {
        #region Constant

             private const AvOptionFlags ConstFlags1 = ((AvOptionFlags)(17));

        #endregion // Constant

        #region Constant

        private const string ConstKey = "h264_omx";

        private const string ConstDescription = "h264_omx encoder";

        private static readonly HardwareDevice[] ConstHwDevices = { };

        private static readonly PixelFormat[] ConstPixelFormats = { };

        private const GeneralCaps ConstGeneralCaps = GeneralCaps.Hardware | GeneralCaps.Delay;

        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        #endregion

        #region Constructor

        /// <summary>
        /// OptionDefinitions is static and is initialized before this constructor runs.
        /// </summary>
        public h264_omx()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
            // Empty
        }

        #endregion

        #region Definitions

        /// <summary>
        /// The collection is empty, so this encoder defines no options of its own and exposes no
        /// option properties.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };

        #endregion
}
}
