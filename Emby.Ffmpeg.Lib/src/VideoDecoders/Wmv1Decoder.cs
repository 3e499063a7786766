/*
 * Declares sealed decoder descriptors, one per decoder key. Each class only feeds fixed values
 * into the VideoDecoderBase constructor: a lookup key, a description, general and threading
 * capability flags, hardware devices, pixel formats and a static collection of option definitions.
 * None of the classes has logic of its own. The static fields are set once per class before its
 * first instance is built, so every instance of a class passes the same array and collection
 * objects to the base. Every class lists no hardware devices, only Wmv3Decoder defines an option,
 * and several classes pass an empty pixel format array.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using MediaBrowser.Model.Serialization;
using System;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    ///<inheritdoc/>
    [Serializable()]
    public sealed class Wmv1Decoder : VideoDecoderBase
    {
        /// <summary>
        /// First argument to the base constructor. Each class here uses its own key, and the key
        /// differs from the class name in case and spelling, as with wmv1 for Wmv1Decoder.
        /// </summary>
        private const string ConstKey = "wmv1";
        private const string ConstDescription = "Windows Media Video 7";
        /// <summary>
        /// The flags are combined with bitwise OR, so this value carries both DR1 and Lossy. The
        /// global:: path names the enum type explicitly inside the initializer.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = global::Emby.Ffmpeg.Model.Enums.GeneralCaps.DR1 | global::Emby.Ffmpeg.Model.Enums.GeneralCaps.Lossy;
        /// <summary>
        /// ThreadingCaps.None advertises no threading mode for this decoder.
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = global::Emby.Ffmpeg.Model.Enums.ThreadingCaps.None;
        /// <summary>
        /// Array.Empty returns a shared zero-length array, so listing no hardware device costs no
        /// allocation per class.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = Array.Empty<HardwareDevice>();
        /// <summary>
        /// Holds a single entry: planar YUV 4:2:0 with Endian.None. Being static readonly, the
        /// reference is fixed once the class is initialized and is reused by every instance.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[]
        {
            new PixelFormat(ColorFormats.YUV420P, Endian.None)
        };
        ///<inheritdoc/>
        public static OptionDefCollection OptionDefinitions { get; } = [];

        ///<inheritdoc/>
        public Wmv1Decoder() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions) { }
    }


    ///<inheritdoc/>
    [Serializable()]
    public sealed class Wmv2Decoder : VideoDecoderBase
    {
        /// <summary>
        /// Key passed to the base constructor. Apart from this key and the description, Wmv2Decoder
        /// carries the same values as Wmv1Decoder.
        /// </summary>
        private const string ConstKey = "wmv2";
        private const string ConstDescription = "Windows Media Video 8";
        /// <summary>
        /// Same DR1 and Lossy combination as Wmv1Decoder, built with bitwise OR.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = global::Emby.Ffmpeg.Model.Enums.GeneralCaps.DR1 | global::Emby.Ffmpeg.Model.Enums.GeneralCaps.Lossy;
        private const ThreadingCaps ConstThreadingCaps = global::Emby.Ffmpeg.Model.Enums.ThreadingCaps.None;
        /// <summary>
        /// Zero-length shared array, so no hardware device is advertised.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = Array.Empty<HardwareDevice>();
        /// <summary>
        /// One YUV420P entry with Endian.None, matching Wmv1Decoder.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[]
        {
            new PixelFormat(ColorFormats.YUV420P, Endian.None)
        };
        ///<inheritdoc/>
        public static OptionDefCollection OptionDefinitions { get; } = [];

        ///<inheritdoc/>
        public Wmv2Decoder() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions) { }
    }


    ///<inheritdoc/>
    [Serializable()]
    public sealed class Wmv3Decoder : VideoDecoderBase
    {
        /// <summary>
        /// Besides going to the base constructor, this key is also the first argument to
        /// OptionDefinitionFactory.FlagOption for the loop_filter option. Because it is a const, it
        /// is already available when that static initializer runs.
        /// </summary>
        private const string ConstKey = "wmv3";
        private const string ConstDescription = "Windows Media Video 9";
        /// <summary>
        /// Unlike the other WMV classes in this file, which use Lossy or DR1 alone, this combines
        /// DR1 with Experimental. It is the only class here carrying the Experimental flag.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = global::Emby.Ffmpeg.Model.Enums.GeneralCaps.DR1 | global::Emby.Ffmpeg.Model.Enums.GeneralCaps.Experimental;
        /// <summary>
        /// No threading mode is declared, the same as for the other WMV classes.
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = global::Emby.Ffmpeg.Model.Enums.ThreadingCaps.None;
        /// <summary>
        /// No hardware device is listed, even though the pixel format list below includes a VAAPI
        /// entry.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = Array.Empty<HardwareDevice>();
        /// <summary>
        /// Five entries kept in the order given: YUVJ420P before YUV420P, then Unsupported, None
        /// and VAAPI, all with Endian.None. This is the only pixel format list here with more than
        /// one entry, and it is built before OptionDefinitions because static initializers run in
        /// textual order.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[]
        {
            new PixelFormat(ColorFormats.YUVJ420P, Endian.None),
            new PixelFormat(ColorFormats.YUV420P, Endian.None),
            new PixelFormat(ColorFormats.Unsupported, Endian.None),
            new PixelFormat(ColorFormats.None, Endian.None),
            new PixelFormat(ColorFormats.VAAPI, Endian.None)
        };
        ///<inheritdoc/>
        public static OptionDefCollection OptionDefinitions { get; } = [OptionDefinitionFactory.FlagOption(ConstKey, "loop_filter", "apply loop filter", "apply loop filter (only v2 stream header parsing is currently supported although v1 and v3 may work too), this may require postprocessing support to actually perform filtering too, loop filtering is normally done later", caps: global::Emby.Ffmpeg.Model.Enums.OptionCaps.Decoding)];

        ///<inheritdoc/>
        public Wmv3Decoder() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions) { }
    }


    ///<inheritdoc/>
    [Serializable()]
    public sealed class wmv3image : VideoDecoderBase
    {
        /// <summary>
        /// Key for the image variant. It is a separate class with its own static fields, not a
        /// subclass of Wmv3Decoder.
        /// </summary>
        private const string ConstKey = "wmv3image";
        private const string ConstDescription = "Windows Media Video 9 Image";
        /// <summary>
        /// Carries only DR1, with neither Lossy nor Experimental set, unlike Wmv1Decoder,
        /// Wmv2Decoder and Wmv3Decoder.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = global::Emby.Ffmpeg.Model.Enums.GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps = global::Emby.Ffmpeg.Model.Enums.ThreadingCaps.None;
        private static readonly HardwareDevice[] ConstHwDevices = Array.Empty<HardwareDevice>();
        /// <summary>
        /// A single YUV420P entry. It does not share the longer list that Wmv3Decoder declares.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[]
        {
            new PixelFormat(ColorFormats.YUV420P, Endian.None)
        };
        ///<inheritdoc/>
        public static OptionDefCollection OptionDefinitions { get; } = [];

        ///<inheritdoc/>
        public wmv3image() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions) { }
    }


    ///<inheritdoc/>
    [Serializable()]
    public sealed class Wnv1Decoder : VideoDecoderBase
    {
        /// <summary>
        /// Key passed to the base constructor. All the remaining values for this class are plain
        /// defaults.
        /// </summary>
        private const string ConstKey = "wnv1";
        private const string ConstDescription = "Winnov WNV1";
        /// <summary>
        /// DR1 alone, the same as most of the image and text decoders that follow.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = global::Emby.Ffmpeg.Model.Enums.GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps = global::Emby.Ffmpeg.Model.Enums.ThreadingCaps.None;
        private static readonly HardwareDevice[] ConstHwDevices = Array.Empty<HardwareDevice>();
        /// <summary>
        /// An empty pixel format array is passed, so this descriptor names no output format.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = Array.Empty<PixelFormat>();
        ///<inheritdoc/>
        public static OptionDefCollection OptionDefinitions { get; } = [];

        ///<inheritdoc/>
        public Wnv1Decoder() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions) { }
    }


    ///<inheritdoc/>
    [Serializable()]
    public sealed class wrapped_avframe : VideoDecoderBase
    {
        /// <summary>
        /// This key matches the class name exactly, as it also does for wmv3image and xface.
        /// </summary>
        private const string ConstKey = "wrapped_avframe";
        private const string ConstDescription = "AVPacket to AVFrame passthrough";
        /// <summary>
        /// GeneralCaps.None sets no capability flag at all. YopDecoder is the only other class here
        /// that does the same.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = global::Emby.Ffmpeg.Model.Enums.GeneralCaps.None;
        private const ThreadingCaps ConstThreadingCaps = global::Emby.Ffmpeg.Model.Enums.ThreadingCaps.None;
        private static readonly HardwareDevice[] ConstHwDevices = Array.Empty<HardwareDevice>();
        /// <summary>
        /// Empty pixel format array, so no output format is declared for this passthrough.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = Array.Empty<PixelFormat>();
        ///<inheritdoc/>
        public static OptionDefCollection OptionDefinitions { get; } = [];

        ///<inheritdoc/>
        public wrapped_avframe() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions) { }
    }


    ///<inheritdoc/>
    [Serializable()]
    public sealed class XanWc3Decoder : VideoDecoderBase
    {
        /// <summary>
        /// Key passed to the base constructor. XanWc3Decoder and XanWc4Decoder differ only in key
        /// and description.
        /// </summary>
        private const string ConstKey = "xan_wc3";
        private const string ConstDescription = "Wing Commander III / Xan";
        private const GeneralCaps ConstGeneralCaps = global::Emby.Ffmpeg.Model.Enums.GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps = global::Emby.Ffmpeg.Model.Enums.ThreadingCaps.None;
        private static readonly HardwareDevice[] ConstHwDevices = Array.Empty<HardwareDevice>();
        /// <summary>
        /// An empty array here, like every class in this file that gives no pixel format list.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = Array.Empty<PixelFormat>();
        ///<inheritdoc/>
        public static OptionDefCollection OptionDefinitions { get; } = [];

        ///<inheritdoc/>
        public XanWc3Decoder() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions) { }
    }


    ///<inheritdoc/>
    [Serializable()]
    public sealed class XanWc4Decoder : VideoDecoderBase
    {
        /// <summary>
        /// Key for the second Xan class. Every other value matches XanWc3Decoder.
        /// </summary>
        private const string ConstKey = "xan_wc4";
        private const string ConstDescription = "Wing Commander IV / Xxan";
        private const GeneralCaps ConstGeneralCaps = global::Emby.Ffmpeg.Model.Enums.GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps = global::Emby.Ffmpeg.Model.Enums.ThreadingCaps.None;
        private static readonly HardwareDevice[] ConstHwDevices = Array.Empty<HardwareDevice>();
        private static readonly PixelFormat[] ConstPixelFormats = Array.Empty<PixelFormat>();
        ///<inheritdoc/>
        public static OptionDefCollection OptionDefinitions { get; } = [];

        ///<inheritdoc/>
        public XanWc4Decoder() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions) { }
    }


    ///<inheritdoc/>
    [Serializable()]
    public sealed class XbinDecoder : VideoDecoderBase
    {
        /// <summary>
        /// Key passed to the base constructor. This class sets only DR1 and lists no pixel formats.
        /// </summary>
        private const string ConstKey = "xbin";
        private const string ConstDescription = "eXtended BINary text";
        private const GeneralCaps ConstGeneralCaps = global::Emby.Ffmpeg.Model.Enums.GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps = global::Emby.Ffmpeg.Model.Enums.ThreadingCaps.None;
        private static readonly HardwareDevice[] ConstHwDevices = Array.Empty<HardwareDevice>();
        /// <summary>
        /// Shared zero-length array, so no allocation is made for this class.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = Array.Empty<PixelFormat>();
        ///<inheritdoc/>
        public static OptionDefCollection OptionDefinitions { get; } = [];

        ///<inheritdoc/>
        public XbinDecoder() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions) { }
    }


    ///<inheritdoc/>
    [Serializable()]
    public sealed class XbmDecoder : VideoDecoderBase
    {
        /// <summary>
        /// Key passed to the base constructor, with the same defaults as XbinDecoder.
        /// </summary>
        private const string ConstKey = "xbm";
        private const string ConstDescription = "XBM (X BitMap) image";
        /// <summary>
        /// DR1 alone, with no lossy or lossless flag set.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = global::Emby.Ffmpeg.Model.Enums.GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps = global::Emby.Ffmpeg.Model.Enums.ThreadingCaps.None;
        private static readonly HardwareDevice[] ConstHwDevices = Array.Empty<HardwareDevice>();
        private static readonly PixelFormat[] ConstPixelFormats = Array.Empty<PixelFormat>();
        ///<inheritdoc/>
        public static OptionDefCollection OptionDefinitions { get; } = [];

        ///<inheritdoc/>
        public XbmDecoder() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions) { }
    }


    ///<inheritdoc/>
    [Serializable()]
    public sealed class xface : VideoDecoderBase
    {
        /// <summary>
        /// This key is spelled the same as the class name.
        /// </summary>
        private const string ConstKey = "xface";
        private const string ConstDescription = "X-face image";
        private const GeneralCaps ConstGeneralCaps = global::Emby.Ffmpeg.Model.Enums.GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps = global::Emby.Ffmpeg.Model.Enums.ThreadingCaps.None;
        private static readonly HardwareDevice[] ConstHwDevices = Array.Empty<HardwareDevice>();
        /// <summary>
        /// A single MONOBLACK entry with Endian.None. It is the only list in this file whose one
        /// entry is not a YUV format.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[]
        {
            new PixelFormat(ColorFormats.MONOBLACK, Endian.None)
        };
        ///<inheritdoc/>
        public static OptionDefCollection OptionDefinitions { get; } = [];

        ///<inheritdoc/>
        public xface() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions) { }
    }


    ///<inheritdoc/>
    [Serializable()]
    public sealed class XlDecoder : VideoDecoderBase
    {
        /// <summary>
        /// Key passed to the base constructor, with DR1, no threading mode and no pixel formats.
        /// </summary>
        private const string ConstKey = "xl";
        private const string ConstDescription = "Miro VideoXL";
        private const GeneralCaps ConstGeneralCaps = global::Emby.Ffmpeg.Model.Enums.GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps = global::Emby.Ffmpeg.Model.Enums.ThreadingCaps.None;
        private static readonly HardwareDevice[] ConstHwDevices = Array.Empty<HardwareDevice>();
        private static readonly PixelFormat[] ConstPixelFormats = Array.Empty<PixelFormat>();
        ///<inheritdoc/>
        public static OptionDefCollection OptionDefinitions { get; } = [];

        ///<inheritdoc/>
        public XlDecoder() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions) { }
    }


    ///<inheritdoc/>
    [Serializable()]
    public sealed class XpmDecoder : VideoDecoderBase
    {
        /// <summary>
        /// Key passed to the base constructor. Every other value matches XbmDecoder.
        /// </summary>
        private const string ConstKey = "xpm";
        private const string ConstDescription = "XPM (X PixMap) image";
        private const GeneralCaps ConstGeneralCaps = global::Emby.Ffmpeg.Model.Enums.GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps = global::Emby.Ffmpeg.Model.Enums.ThreadingCaps.None;
        /// <summary>
        /// No hardware device, as is the case for every class here.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = Array.Empty<HardwareDevice>();
        private static readonly PixelFormat[] ConstPixelFormats = Array.Empty<PixelFormat>();
        ///<inheritdoc/>
        public static OptionDefCollection OptionDefinitions { get; } = [];

        ///<inheritdoc/>
        public XpmDecoder() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions) { }
    }


    ///<inheritdoc/>
    [Serializable()]
    public sealed class XwdDecoder : VideoDecoderBase
    {
        /// <summary>
        /// Key passed to the base constructor, with the same defaults as XpmDecoder.
        /// </summary>
        private const string ConstKey = "xwd";
        private const string ConstDescription = "XWD (X Window Dump) image";
        private const GeneralCaps ConstGeneralCaps = global::Emby.Ffmpeg.Model.Enums.GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps = global::Emby.Ffmpeg.Model.Enums.ThreadingCaps.None;
        private static readonly HardwareDevice[] ConstHwDevices = Array.Empty<HardwareDevice>();
        /// <summary>
        /// Empty pixel format array, so no format is declared.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = Array.Empty<PixelFormat>();
        ///<inheritdoc/>
        public static OptionDefCollection OptionDefinitions { get; } = [];

        ///<inheritdoc/>
        public XwdDecoder() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions) { }
    }


    ///<inheritdoc/>
    [Serializable()]
    public sealed class Y41pDecoder : VideoDecoderBase
    {
        /// <summary>
        /// Key passed to the base constructor. The description names a sampling layout, but no
        /// pixel format is listed in ConstPixelFormats.
        /// </summary>
        private const string ConstKey = "y41p";
        private const string ConstDescription = "Uncompressed YUV 4:1:1 12-bit";
        private const GeneralCaps ConstGeneralCaps = global::Emby.Ffmpeg.Model.Enums.GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps = global::Emby.Ffmpeg.Model.Enums.ThreadingCaps.None;
        private static readonly HardwareDevice[] ConstHwDevices = Array.Empty<HardwareDevice>();
        /// <summary>
        /// Empty array, so the base receives no pixel format for this key.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = Array.Empty<PixelFormat>();
        ///<inheritdoc/>
        public static OptionDefCollection OptionDefinitions { get; } = [];

        ///<inheritdoc/>
        public Y41pDecoder() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions) { }
    }


    ///<inheritdoc/>
    [Serializable()]
    public sealed class YlcDecoder : VideoDecoderBase
    {
        /// <summary>
        /// Key passed to the base constructor. Of all the classes here, this one is the only one
        /// that changes the threading flag.
        /// </summary>
        private const string ConstKey = "ylc";
        private const string ConstDescription = "YUY2 Lossless Codec";
        /// <summary>
        /// DR1 ORed with Lossless. YlcDecoder is the only class in this file with the Lossless
        /// flag.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = global::Emby.Ffmpeg.Model.Enums.GeneralCaps.DR1 | global::Emby.Ffmpeg.Model.Enums.GeneralCaps.Lossless;
        /// <summary>
        /// ThreadingCaps.Frame is the only threading value other than None used anywhere in this
        /// file.
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = global::Emby.Ffmpeg.Model.Enums.ThreadingCaps.Frame;
        private static readonly HardwareDevice[] ConstHwDevices = Array.Empty<HardwareDevice>();
        /// <summary>
        /// Empty pixel format array, despite the other non-default flags above.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = Array.Empty<PixelFormat>();
        ///<inheritdoc/>
        public static OptionDefCollection OptionDefinitions { get; } = [];

        ///<inheritdoc/>
        public YlcDecoder() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions) { }
    }


    ///<inheritdoc/>
    [Serializable()]
    public sealed class YopDecoder : VideoDecoderBase
    {
        /// <summary>
        /// Final key passed to the base constructor.
        /// </summary>
        private const string ConstKey = "yop";
        private const string ConstDescription = "Psygnosis YOP Video";
        /// <summary>
        /// GeneralCaps.None, so not even DR1 is set, matching wrapped_avframe.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = global::Emby.Ffmpeg.Model.Enums.GeneralCaps.None;
        private const ThreadingCaps ConstThreadingCaps = global::Emby.Ffmpeg.Model.Enums.ThreadingCaps.None;
        private static readonly HardwareDevice[] ConstHwDevices = Array.Empty<HardwareDevice>();
        /// <summary>
        /// Empty pixel format array. Like every other class, it passes an empty static
        /// OptionDefinitions collection.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = Array.Empty<PixelFormat>();
        ///<inheritdoc/>
        public static OptionDefCollection OptionDefinitions { get; } = [];

        ///<inheritdoc/>
        public YopDecoder() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions) { }
    }

}
