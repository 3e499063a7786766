/*
 * Describes the "rasc" decoder by passing fixed capabilities, empty hardware and pixel-format
 * lists, and a static option list to VideoDecoderBase. Its one option, skip_cursor, is declared in
 * OptionDefinitions and read or written per instance through the base's Options.Bool store. Both
 * places use the same string key, so the declaration and the property must be renamed together.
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
    public sealed class RemotelyAnywhereCaptureDecoder : VideoDecoderBase
    {
        #region Private Fields

        /// <summary>
        /// Option flags: applies to decoding and to video, combined into one bit mask.
        /// </summary>
        private const AvOptionFlags ConstFlags1 =/*--------*/AvOptionFlags.Decoding | AvOptionFlags.VideoParam;
        private const string ConstKey = "rasc";
        private const string ConstDescription = "RemotelyAnywhere Screen Capture";
        private const GeneralCaps ConstGeneralCaps =/*-------*/GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps =/*---*/ThreadingCaps.None;
        private static readonly HardwareDevice[] ConstHwDevices = { };
        /// <summary>
        /// Unlike the rv10 to rv40 entries, which declare yuv420p, this array is empty, so the base
        /// gets no pixel formats for rasc.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = { };

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// The static OptionDefinitions is initialized before any instance exists, so the base
        /// always receives the built collection.
        /// </summary>
        public RemotelyAnywhereCaptureDecoder() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// The definition's name must equal the key the skip_cursor accessors use. Its default is
        /// given twice: as the bool false and as the text "False".
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefBool("skip_cursor", "skip the cursor", false, "False", ConstFlags1),
        };

        #endregion Public Properties

        #region skip_cursor
        
        /// <summary>
        /// skip the cursor
        /// </summary>
        [DefaultValue(false)]
        [Description("Skip the cursor")]
        public bool? skip_cursor /*----- skip_cursor ---------------*/
        {
            get { return Options.Bool["skip_cursor"]; }
            // The property is bool?, so null can be assigned as well as true or false.
            set { Options.Bool["skip_cursor"] = value; }
        }

        #endregion
    }
}
