/*
 * Declares an H.264 encoder that relies on hardware (GeneralCaps.Hardware, no threading caps) and
 * hands the base class its key, description, an empty device list, two accepted pixel formats and
 * a static table of option definitions. The static constructor fills that table once, and C# runs
 * it before any instance constructor, so the table passed to the base is never the unassigned
 * null. Each typed property reads or writes the base Options store under the same name as its
 * definition, including the hyphenated rc-mode and is-rtk keys, so a renamed key has to change in
 * both places.
 */
using System;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using System.Drawing;

namespace Emby.Ffmpeg.Lib.VideoEncoders
{

    [Serializable]
    public sealed class h264_mediacodecndk : Emby.Ffmpeg.Model.Features.Encoders.VideoEncoderBase
    {
        /// <summary>
        /// Flags attached to each named value of the rc-mode enum definition, matching the two
        /// flags the definitions themselves spell out inline.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding|AvOptionFlags.VideoParam;
        private const string ConstKey = "h264_mediacodecndk";
        private const string ConstDescription = "H.264 MediaCodec NDK";
        private const Emby.Ffmpeg.Model.Enums.GeneralCaps ConstGeneralCaps = Ffmpeg.Model.Enums.GeneralCaps.Hardware;
        private const Emby.Ffmpeg.Model.Enums.ThreadingCaps ConstThreadingCaps = Ffmpeg.Model.Enums.ThreadingCaps.None;
        private static readonly Emby.Ffmpeg.Model.Enums.HardwareDevice[] ConstHwDevices = {

                                                                                          };

        /// <summary>
        /// Lists nv12 and yuv420p as the accepted input layouts, both with unspecified endianness.
        /// </summary>
        private static readonly Emby.Media.Model.Types.PixelFormat[] ConstPixelFormats = {
                                                                                             new Emby.Media.Model.Types.PixelFormat(Emby.Media.Model.Enums.ColorFormats.nv12, Emby.Media.Model.Enums.Endian.Unspecified),
                                                                                             new Emby.Media.Model.Types.PixelFormat(Emby.Media.Model.Enums.ColorFormats.yuv420p, Emby.Media.Model.Enums.Endian.Unspecified)

                                                                                         };

        public h264_mediacodecndk() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps,
                                           ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }

        [Description("Name of the MediaCodec codec to use")]
        public string mediacodec_name
        {
            get { return Options.String["mediacodec_name"]; }

            set { Options.String["mediacodec_name"] = value; }
        }

        [Description("The bitrate mode to use")]
        [DefaultValue(1)]
        public rc_modeEnum? rc_mode
        {
            get
            {
                // A null from the store means the option was never set and is returned as null;
                // any other int is cast directly, so a stored 2 becomes cbr, and a value outside 1
                // to 2 still casts to an enum value that has no name.
                var val = Options.Int["rc-mode"];

                return val == null ? default(rc_modeEnum?) : (rc_modeEnum)val;
            }

            // Casting the nullable enum keeps null as null and otherwise stores its underlying
            // int, so vbr is written as 1.
            set { Options.Int["rc-mode"] = (Int32?)value; }
        }

        [Description("Temporary hack to support scaling on output")]
        public Size? mediacodec_output_size
        {
            get { return Options.ImageSize["mediacodec_output_size"]; }

            set { Options.ImageSize["mediacodec_output_size"] = value; }
        }

        [Description("Whether the encoder is Realtek's")]
        [DefaultValue(null)]
        public Boolean? is_rtk
        {
            get { return Options.Bool["is-rtk"]; }

            set { Options.Bool["is-rtk"] = value; }
        }

        public static OptionDefCollection OptionDefinitions { get; }

        static h264_mediacodecndk()
        {
            var options = new OptionDefCollection();

            options.Add(new OptionDefString("mediacodec_name", "Name of the MediaCodec codec to use", null,
                                            AvOptionFlags.Encoding|AvOptionFlags.VideoParam));

            // Defines rc-mode with default 1 (vbr), allowed range 1 to 2 and two named values
            // whose numbers match rc_modeEnum, so values round-trip through the rc_mode property.
            options.Add(new OptionDefEnum("rc-mode", "The bitrate mode to use", 1, AvOptionFlags.Encoding|AvOptionFlags.VideoParam, 1, 2, null, new EnumValueCollection
                                                                                                                                                    {
                                                                                                                                                        {1, "vbr", "Variable bitrate", ConstFlags1},
                                                                                                                                                        {2, "cbr", "Constant bitrate", ConstFlags1}
                                                                                                                                                    }));

            options.Add(new OptionDefImageSize("mediacodec_output_size", "Temporary hack to support scaling on output", null,
                                               AvOptionFlags.Encoding|AvOptionFlags.VideoParam));

            options.Add(new OptionDefBool("is-rtk", "Whether the encoder is Realtek's", null, "auto",
                                          AvOptionFlags.Encoding|AvOptionFlags.VideoParam));

            // The get-only auto-property can be assigned only here, so the table is built once and
            // shared by every instance.
            OptionDefinitions = options;
        }

        public enum rc_modeEnum : int
        {
            [Description("Variable bitrate")]
            vbr = 1,

            [Description("Constant bitrate")]
            cbr = 2,
        }
    }
}
