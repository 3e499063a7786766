/*
 * Describes the OpenJPEG JPEG 2000 decoder, key "libopenjpeg", with frame threading and one
 * integer option, lowqual. The static constructor defines lowqual before the instance constructor
 * passes OptionDefinitions to VideoDecoderBase. The lowqual property maps to the same name in the
 * Options int store.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    /// <summary>
    /// OpenJPEG JPEG 2000
    /// </summary>
    [Serializable]
    public sealed class libopenjpeg : VideoDecoderBase
    {
        #pragma warning disable IDE1006

        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding | AvOptionFlags.VideoParam;
        private const string ConstKey = "libopenjpeg";
        private const string ConstDescription = "OpenJPEG JPEG 2000";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.OtherThreads;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Frame;
        private static readonly HardwareDevice[] ConstHwDevices = { };

        private static readonly PixelFormat[] ConstPixelFormats = { };
        public static OptionDefCollection OptionDefinitions { get; }
        #pragma warning restore IDE1006

        static libopenjpeg()
        {
            OptionDefCollection list = new OptionDefCollection();
            // Default 0 and range 0 to int.MaxValue, so any non-negative int is allowed; for
            // example, 3 fits while -1 falls outside.
            list.Add(new OptionDefInt("lowqual", "Limit the number of layers used for decoding", 0, ConstFlags1, 0, int.MaxValue));

            OptionDefinitions = list;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="libopenjpeg"/> class.
        /// </summary>
        public libopenjpeg()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }

        #region Properties

        /// <summary>
        /// Limit the number of layers used for decoding
        /// </summary>
        [Description("Limit the number of layers used for decoding")]
        [DefaultValue(0)]
        public int? lowqual
        {
            get => Options.Int["lowqual"];
            // The setter writes straight to the store without checking the 0 to int.MaxValue
            // range, and the DefaultValue(0) attribute mirrors the definition's default.
            set => Options.Int["lowqual"] = value;
        }
        #endregion
    }
}
