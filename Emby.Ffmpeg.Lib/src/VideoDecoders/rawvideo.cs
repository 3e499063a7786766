/*
 * Describes FFmpeg's rawvideo decoder to the base class: a fixed key, description and capability
 * flags, no hardware devices or pixel formats, and a single option, "top". The static
 * OptionDefinitions collection is built once and handed to the base on every constructor call. The
 * top property reads and writes each instance's Options store under that same key.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class rawvideo : VideoDecoderBase
    {
        #region Private Fields

        /// <summary>
        /// Flags for the "top" definition below, marking it as a decoding option for video.
        /// </summary>
        private const AvOptionFlags ConstFlags1 =/*--------*/AvOptionFlags.Decoding | AvOptionFlags.VideoParam;
        private const string ConstKey = "rawvideo";
        private const string ConstDescription = "raw video";
        /// <summary>
        /// Unlike the DR1 decoders in this set, this one declares DeviceContext as its general
        /// caps.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps =/*-------*/GeneralCaps.Hardware;
        private const ThreadingCaps ConstThreadingCaps =/*---*/ThreadingCaps.None;
        private static readonly HardwareDevice[] ConstHwDevices = { };
        private static readonly PixelFormat[] ConstPixelFormats = { };

        #endregion Private Fields

        #region Public Constructors

        public rawvideo() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// The key "top" here and the key used inside the top property must stay identical so that
        /// the property addresses this definition.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefBool("top", "top field first", null, "auto", ConstFlags1),
        };


        #endregion Public Properties

        #region top
        /// <summary>
        /// Top field first
        /// </summary>
        [DefaultValue(null)]
        [Description("Top field first")]
        public bool? top /*-------------- top ----------------*/
        {
            // Null means no value is set, which agrees with DefaultValue(null).
            get { return Options.Bool["top"]; }
            set { Options.Bool["top"] = value; }
        }

        #endregion
    }
}
