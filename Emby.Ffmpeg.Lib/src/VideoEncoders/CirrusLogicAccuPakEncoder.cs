/*
 * Describes the cljr video encoder to the options layer. Through the constructor, VideoEncoderBase
 * receives the key and description, the DR1 capability, no threading and no hardware devices, a
 * single yuv411p pixel format and one integer option. The dither_type property reads and writes
 * that option's slot in the inherited Options store directly.
 */
#pragma warning disable CS1591

using System;
using System.ComponentModel;
using System.Text;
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
    /// Codec cljr - Cirrus Logic AccuPak
    /// </summary>
    [Serializable]
    public sealed class CirrusLogicAccuPakEncoder : VideoEncoderBase
    {
        #region Fields

        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.VideoParam;
        private const string ConstKey = "cljr";
        private const string ConstDescription = "Cirrus Logic AccuPak";
        
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[0];
        
        /// <summary>
        /// yuv411p is the only accepted input format, and its endianness is Unspecified.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[] 
        {
            new PixelFormat(ColorFormats.yuv411p, Endian.Unspecified),
        };
        #endregion

        public CirrusLogicAccuPakEncoder() : 
            base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }

        /// <summary>
        /// dither_type defaults to 1 and is bounded to 0..2, matching the DefaultValue attribute on
        /// the property below.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt("dither_type", "Dither type", 1, ConstFlags1, 0, 2),
        };
        
        #region Public Properties

        [Description("Dither type")]
        [DefaultValue(1)]
        public int? dither_type
        {
            // Passes the nullable int straight through, with no range check in this accessor.
            get => Options.Int["dither_type"];
            set => Options.Int["dither_type"] = value;
        }

        #endregion

    }
}
#pragma warning restore CS1591
