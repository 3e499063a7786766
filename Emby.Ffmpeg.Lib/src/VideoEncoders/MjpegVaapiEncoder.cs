using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoEncoders
{
    /*
    VAAPI MJPEG encoder
     Encoder mjpeg_vaapi
 General capabilities: threads encode_init
 Threading capabilities: none
 Supported hardware devices: vaapi
 Supported pixel formats: vaapi_vld
 vaapi_vld AVOptions:
  -low_power          <boolean>    E..V....... Use low-power encoding mode (only available on some platforms; may not support all encoding features) (default false)
  -idr_interval       <int>        E..V....... Distance (in I-frames) between IDR frames (from 0 to INT_MAX) (default 0)
  -b_depth            <int>        E..V....... Maximum B-frame reference depth (from 1 to INT_MAX) (default 1)
  -jfif               <boolean>    E..V....... Include JFIF header (default false)
  -huffman            <boolean>    E..V....... Include huffman tables (default true)

     */
    [Serializable]
    public sealed class MjpegVaapiEncoder : VideoEncoderBase
    {
        /// <summary>
        /// Every option this encoder defines carries this same flag set, so changing it changes the
        /// flags on all five options at once.
        /// </summary>
        const AvOptionFlags ConstFlags1 = FFmpegUtils.EncodingParamFlag;

        /// <summary>
        /// The static OptionDefinitions collection goes to the base class, so every instance shares
        /// one set of option names, defaults and ranges.
        /// </summary>
        public MjpegVaapiEncoder()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {

        }

        const string ConstKey = @"mjpeg_vaapi";
        const string ConstDescription = @"MJPEG (VAAPI)";
        const GeneralCaps ConstGeneralCaps = GeneralCaps.OtherThreads | GeneralCaps.None;
        const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[] { HardwareDevice.Vaapi };
        static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[] { new PixelFormat(ColorFormats.vaapi_vld, Endian.Unspecified) };
        /// <summary>
        /// Each key here must match the string the matching property uses, and each default must
        /// match that property's DefaultValue attribute. Otherwise the two report different
        /// defaults.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefBool(@"low_power", @"Use low-power encoding mode (only available on some platforms; may not support all encoding features)", false, @"False", ConstFlags1)
            {

            },
            new OptionDefInt(@"idr_interval", @"Distance (in I-frames) between IDR frames", 0, ConstFlags1, 0, int.MaxValue)
            {

            },
            new OptionDefInt(@"b_depth", @"Maximum B-frame reference depth", 1, ConstFlags1, 1, int.MaxValue)
            {

            },
            new OptionDefBool(@"jfif", @"Include JFIF header", false, @"False", ConstFlags1)
            {

            },
            new OptionDefBool(@"huffman", @"Include huffman tables", true, @"True", ConstFlags1)
            {

            },
        };

        [Description(@"Use low-power encoding mode (only available on some platforms; may not support all encoding features)")]
        [DefaultValue(false)]
        public bool?
            low_power
        {
            get => Options.Bool[@"low_power"];

            set => Options.Bool[@"low_power"] = value;
        }

        [Description(@"Distance (in I-frames) between IDR frames")]
        [DefaultValue(0)]
        public int?
            idr_interval
        {
            get => Options.Int[@"idr_interval"];

            set => Options.Int[@"idr_interval"] = value;
        }

        /// <summary>
        /// The floor is 1, not 0, so a depth of 0 falls outside the defined range.
        /// </summary>
        [Description(@"Maximum B-frame reference depth")]
        [DefaultValue(1)]
        public int?
            b_depth
        {
            get => Options.Int[@"b_depth"];

            set => Options.Int[@"b_depth"] = value;
        }

        /// <summary>
        /// The property is spelled Jfif, but the options store is keyed by the lowercase "jfif".
        /// Renaming the property leaves the key, and so the stored option, unchanged.
        /// </summary>
        [Description(@"Include JFIF header")]
        [DefaultValue(false)]
        public bool?
            Jfif
        {
            get => Options.Bool[@"jfif"];

            set => Options.Bool[@"jfif"] = value;
        }

        /// <summary>
        /// This is the only option here whose default is true. The definition and the attribute
        /// both say so and must change together.
        /// </summary>
        [Description(@"Include huffman tables")]
        [DefaultValue(true)]
        public bool?
            huffman
        {
            get => Options.Bool[@"huffman"];

            set => Options.Bool[@"huffman"] = value;
        }
    }
}
