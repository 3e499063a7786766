/*
 * Describes the mpeg2_vaapi encoder to the option framework. Static constants give its key, label,
 * capability flags, the single VAAPI device and the vaapi_vld pixel format. OptionDefinitions
 * lists each tunable setting with its default and allowed range. The constructor hands all of
 * these to VideoEncoderBase, and each typed property then reads or writes the base's Options store
 * under the same string key its definition uses. Enum-typed properties convert between named C#
 * members and stored integers, so the numbers in the enums and in the EnumValueCollection entries
 * must stay in step.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.VideoEncoders
{
    /*
     VAAPI MPEG-2 encoder

     Encoder mpeg2_vaapi
 General capabilities: threads encode_init
 Threading capabilities: none
 Supported hardware devices: vaapi
 Supported pixel formats: vaapi_vld
 vaapi_vld AVOptions:
  -low_power          <boolean>    E..V....... Use low-power encoding mode (only available on some platforms; may not support all encoding features) (default false)
  -idr_interval       <int>        E..V....... Distance (in I-frames) between IDR frames (from 0 to INT_MAX) (default 0)
  -b_depth            <int>        E..V....... Maximum B-frame reference depth (from 1 to INT_MAX) (default 1)
  -rc_mode            <int>        E..V....... Set rate control mode (from 0 to 6) (default auto)
     auto                         E..V....... Choose mode automatically based on other parameters
     CQP                          E..V....... Constant-quality
     CBR                          E..V....... Constant-bitrate
     VBR                          E..V....... Variable-bitrate
     ICQ                          E..V....... Intelligent constant-quality
     QVBR                         E..V....... Quality-defined variable-bitrate
     AVBR                         E..V....... Average variable-bitrate
  -profile            <int>        E..V....... Set profile (in profile_and_level_indication) (from -99 to 7) (default -99)
     simple                       E..V......
     main                         E..V......
  -level              <int>        E..V....... Set level (in profile_and_level_indication) (from 0 to 15) (default 4)
     low                          E..V......
     main                         E..V......
     high_1440                    E..V......
     high                         E..V......


     */
    [Serializable]
    public sealed class mpeg2_vaapi : VideoEncoderBase
    {
        /// <summary>
        /// Every option definition and every enum entry below shares this, so all of them carry the
        /// same encoding-parameter flag.
        /// </summary>
        const AvOptionFlags ConstFlags1 = FFmpegUtils.EncodingParamFlag;

        /// <summary>
        /// Passes the static description and the shared OptionDefinitions to the base; the
        /// properties below work against the Options held by the base, keyed by the names in those
        /// definitions.
        /// </summary>
        public mpeg2_vaapi()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {

        }

        const string ConstKey = @"mpeg2_vaapi";
        const string ConstDescription = @"MPEG-2 (VAAPI)";
        /// <summary>
        /// Unlike the MJPEG VAAPI encoder, the flags here include Hardware alongside OtherThreads.
        /// </summary>
        const GeneralCaps ConstGeneralCaps = GeneralCaps.OtherThreads | GeneralCaps.None | GeneralCaps.Hardware;
        const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[] { HardwareDevice.Vaapi };
        static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[] { new PixelFormat(ColorFormats.vaapi_vld, Endian.Unspecified) };
        /// <summary>
        /// Each entry's first argument is the key its matching property uses, so renaming one side
        /// alone leaves the property reading a key with no definition. Integer entries give the
        /// default, then the minimum and maximum; for example, b_depth defaults to 1 and accepts 1
        /// to int.MaxValue. In rc_mode the listed names CQP, CBR, VBR, ICQ and QVBR differ from the
        /// C# member names, while auto and AVBR come from ToString() and match.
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
            new OptionDefEnum(@"rc_mode", @"Set rate control mode", 0, ConstFlags1, 0, 6, null, new EnumValueCollection
                {
                    { (int) rc_modeEnum.auto, rc_modeEnum.auto.ToString(), @"Choose mode automatically based on other parameters", ConstFlags1 },
                    { (int) rc_modeEnum.ConstantQuality, @"CQP", @"Constant-quality", ConstFlags1 },
                    { (int) rc_modeEnum.ConstantBitrate, @"CBR", @"Constant-bitrate", ConstFlags1 },
                    { (int) rc_modeEnum.VariableBitrate, @"VBR", @"Variable-bitrate", ConstFlags1 },
                    { (int) rc_modeEnum.IntelligentConstantQuality, @"ICQ", @"Intelligent constant-quality", ConstFlags1 },
                    { (int) rc_modeEnum.QualityDefinedVariableBitrate, @"QVBR", @"Quality-defined variable-bitrate", ConstFlags1 },
                    { (int) rc_modeEnum.AVBR, rc_modeEnum.AVBR.ToString(), @"Average variable-bitrate", ConstFlags1 },
                }),
            new OptionDefEnum(@"profile", @"Set profile (in profile_and_level_indication)", -99, ConstFlags1, -99, 7, null, new EnumValueCollection
                {
                    { (int) profileEnum.simple, profileEnum.simple.ToString(), null, ConstFlags1 },
                    { (int) profileEnum.main, profileEnum.main.ToString(), null, ConstFlags1 },
                }),
            new OptionDefEnum(@"level", @"Set level (in profile_and_level_indication)", 4, ConstFlags1, 0, 15, null, new EnumValueCollection
                {
                    { (int) levelEnum.Low, @"low", null, ConstFlags1 },
                    { (int) levelEnum.main, levelEnum.main.ToString(), null, ConstFlags1 },
                    { (int) levelEnum.High1440, @"high_1440", null, ConstFlags1 },
                    { (int) levelEnum.high, levelEnum.high.ToString(), null, ConstFlags1 },
                }),
        };

        [Description(@"Use low-power encoding mode (only available on some platforms; may not support all encoding features)")]
        [DefaultValue(false)]
        public bool?
            low_power
        {
            // The key string must equal the one in OptionDefinitions, or this reads a setting that
            // has no definition.
            get => Options.Bool[@"low_power"];

            set => Options.Bool[@"low_power"] = value;
        }

        [Description(@"Distance (in I-frames) between IDR frames")]
        [DefaultValue(0)]
        public int?
            idr_interval
        {
            // Same pattern as low_power, but through the integer store; the 0 to int.MaxValue
            // range lives in the definition, and this accessor does no check.
            get => Options.Int[@"idr_interval"];

            set => Options.Int[@"idr_interval"] = value;
        }

        [Description(@"Maximum B-frame reference depth")]
        [DefaultValue(1)]
        public int?
            b_depth
        {
            // The definition for b_depth starts at 1, so 0 is outside its declared range; this
            // setter itself does not check the range.
            get => Options.Int[@"b_depth"];

            set => Options.Int[@"b_depth"] = value;
        }

        /// <summary>
        /// Members take implicit values 0 through 6 in declaration order, which matches the 0 to 6
        /// range of the rc_mode definition and the values in its EnumValueCollection; reordering
        /// the members would change what each stored integer means.
        /// </summary>
        public enum rc_modeEnum
        {
            [Description(@"Choose mode automatically based on other parameters")]
            auto,

            [Description(@"Constant-quality")]
            ConstantQuality,

            [Description(@"Constant-bitrate")]
            ConstantBitrate,

            [Description(@"Variable-bitrate")]
            VariableBitrate,

            [Description(@"Intelligent constant-quality")]
            IntelligentConstantQuality,

            [Description(@"Quality-defined variable-bitrate")]
            QualityDefinedVariableBitrate,

            [Description(@"Average variable-bitrate")]
            AVBR,
        }

        [Description(@"Set rate control mode")]
        [DefaultValue(0)]
        public rc_modeEnum?
            rc_mode
        {
            // Casts the stored integer to the enum. For example, a stored 2 reads back as
            // ConstantBitrate, whose entry is listed under the name CBR, and the default 0 reads
            // back as auto.
            get => (rc_modeEnum?)Options.Int[@"rc_mode"];

            set => Options.Int[@"rc_mode"] = (int?)value;
        }

        /// <summary>
        /// Values are explicit rather than sequential: simple is 5 and main is 4, both inside the
        /// -99 to 7 range of the profile definition.
        /// </summary>
        public enum profileEnum
        {
            [Description(@"The simple value")]
            simple = 5,

            [Description(@"The main value")]
            main = 4,
        }

        [Description(@"Set profile (in profile_and_level_indication)")]
        [DefaultValue(-99)]
        public profileEnum?
            profile
        {
            // The definition's default of -99 has no member here, so a stored -99 reads back as an
            // unnamed profileEnum value equal to -99.
            get => (profileEnum?)Options.Int[@"profile"];

            set => Options.Int[@"profile"] = (int?)value;
        }

        /// <summary>
        /// Explicit values fall as the level rises: low 10, main 8, high_1440 6 and high 4, all
        /// within the 0 to 15 range.
        /// </summary>
        public enum levelEnum
        {
            [Description(@"The low value")]
            Low = 10,

            [Description(@"The main value")]
            main = 8,

            [Description(@"The high_1440 value")]
            High1440 = 6,

            [Description(@"The high value")]
            high = 4,
        }

        [Description(@"Set level (in profile_and_level_indication)")]
        [DefaultValue(4)]
        public levelEnum?
            level
        {
            // The default 4 therefore reads back as high, and setting High1440 stores 6.
            get => (levelEnum?)Options.Int[@"level"];

            set => Options.Int[@"level"] = (int?)value;
        }

    }
}
