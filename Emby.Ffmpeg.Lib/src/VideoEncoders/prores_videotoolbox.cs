/*
 * Describes the VideoToolbox ProRes encoder. A fixed key, description, capability flags (DR1,
 * Delay, Hardware) and nine accepted pixel formats go to the VideoEncoderBase constructor, along
 * with seven option definitions. Each typed property reads or writes one of those options by its
 * string key through the base class's Options indexers. The property, its key and its definition
 * must therefore stay in step. No hardware devices are listed.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Indexers;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Enums;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoEncoders
{
    [Serializable]
    public sealed class prores_videotoolbox : VideoEncoderBase
    {
        #region AVOptionFlags constants
        /// <summary>
        /// Every option and named value below carries this flag, marking each one as an encoding
        /// parameter for video.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.VideoParam;
        #endregion

        private const string ConstKey = "prores_videotoolbox";
        private static readonly HardwareDevice[] ConstHwDevices = Array.Empty<HardwareDevice>();
        /// <summary>
        /// ayuv64 and p010 carry an explicit little-endian byte order, and the other seven formats
        /// leave it unspecified.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = 
        {
            new PixelFormat(ColorFormats.videotoolbox_vld, Endian.Unspecified),
            new PixelFormat(ColorFormats.yuv420p, Endian.Unspecified),
            new PixelFormat(ColorFormats.nv12, Endian.Unspecified),
            new PixelFormat(ColorFormats.ayuv64, Endian.LittleEndian),
            new PixelFormat(ColorFormats.uyvy422, Endian.Unspecified),
            new PixelFormat(ColorFormats.p010, Endian.LittleEndian),
            new PixelFormat(ColorFormats.nv16, Endian.Unspecified),
            new PixelFormat(ColorFormats.nv24, Endian.Unspecified),
            new PixelFormat(ColorFormats.bgra, Endian.Unspecified)
        };

        private const string ConstDescription = "VideoToolbox ProRes Encoder";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.Delay | GeneralCaps.Hardware;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        /// <summary>
        /// profile defaults to -99 (auto) and is bounded by -99 and 5, the lowest and highest named
        /// values. Values 0 to 5 run from proxy to xq. The boolean options match those of
        /// hevc_videotoolbox, and there is no alpha_quality option. prio_speed alone defaults to
        /// null, shown as auto.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefEnum64("profile", "Profile", -99, ConstFlags1, -99, 5, null, new Enum64ValueCollection
            {
                {  -99L, "auto",    "Automatically determine based on input format",    ConstFlags1 },
                {    0L, "proxy",   "ProRes 422 Proxy",                                 ConstFlags1 },
                {    1L, "lt",      "ProRes 422 LT",                                    ConstFlags1 },
                {    2L, "standard","ProRes 422",                                       ConstFlags1 },
                {    3L, "hq",      "ProRes 422 HQ",                                    ConstFlags1 },
                {    4L, "4444",    "ProRes 4444",                                      ConstFlags1 },
                {    5L, "xq",      "ProRes 4444 XQ",                                   ConstFlags1 }
            } ),
            new OptionDefBool("allow_sw", "Allow software encoding", false, "False", ConstFlags1),
            new OptionDefBool("require_sw", "Require software encoding", false, "False", ConstFlags1),
            new OptionDefBool("realtime", "Hint that encoding should happen in real-time if not faster (e.g. capturing from camera).", false, "False", ConstFlags1),
            new OptionDefBool("frames_before", "Other frames will come before the frames in this session. This helps smooth concatenation issues.", false, "False", ConstFlags1),
            new OptionDefBool("frames_after",  "Other frames will come after the frames in this session. This helps smooth concatenation issues.", false, "False", ConstFlags1),
            new OptionDefBool("prio_speed", "prioritize encoding speed", null, "auto", ConstFlags1)
        };

        /// <summary>
        /// Hands the static constants and OptionDefinitions to VideoEncoderBase and adds no state
        /// of its own.
        /// </summary>
        public prores_videotoolbox() : base(ConstKey,
                                      ConstDescription,
                                      ConstGeneralCaps,
                                      ConstThreadingCaps,
                                      ConstHwDevices,
                                      ConstPixelFormats,
                                      OptionDefinitions)
        {
        }

        /// <summary>
        /// These numbers must match the named values in the profile definition, because the
        /// property converts between this enum and the stored Int64 with plain casts.
        /// </summary>
        public enum profileEnum : long
        {
            [Description("Automatically determine based on input format")]
            auto = -99L,
            [Description("ProRes 422 Proxy")]
            proxy = 0L,
            [Description("ProRes 422 LT")]
            lt = 1L,
            [Description("ProRes 422")]
            standard = 2L,
            [Description("ProRes 422 HQ")]
            hq = 3L,
            /// <summary>
            /// The leading underscore is needed because a C# identifier cannot begin with a digit.
            /// The option's string name stays "4444".
            /// </summary>
            [Description("ProRes 4444")]
            _4444 = 4L,
            [Description("ProRes 4444 XQ")]
            xq = 5L
        }

        /// <summary>
        /// The DefaultValue casts auto to int, giving -99. A stored 4 reads back as _4444, and a
        /// null stored value reads back as null.
        /// </summary>
        [Description("Profile"), DefaultValue((int)profileEnum.auto)]
        public profileEnum? profile
        {
            get => (profileEnum?)Options.Int64["profile"];
            // Setting hq stores 3; setting null writes null through the indexer.
            set => Options.Int64["profile"] = (long?)value;
        }

        [Description("Allow software encoding"), DefaultValue(false)]
        public bool? allow_sw
        {
            get => Options.Bool["allow_sw"];
            set => Options.Bool["allow_sw"] = value;
        }

        [Description("Require software encoding"), DefaultValue(false)]
        public bool? require_sw
        {
            get => Options.Bool["require_sw"];
            set => Options.Bool["require_sw"] = value;
        }

        [Description("Hint that encoding should happen in real-time if not faster (e.g. capturing from camera)."), DefaultValue(false)]
        public bool? realtime
        {
            get => Options.Bool["realtime"];
            set => Options.Bool["realtime"] = value;
        }

        /// <summary>
        /// frames_before and frames_after are separate options, each false by default, and either
        /// can be set without the other.
        /// </summary>
        [Description("Other frames will come before the frames in this session. This helps smooth concatenation issues."), DefaultValue(false)]
        public bool? frames_before
        {
            get => Options.Bool["frames_before"];
            set => Options.Bool["frames_before"] = value;
        }

        [Description("Other frames will come after the frames in this session. This helps smooth concatenation issues."), DefaultValue(false)]
        public bool? frames_after
        {
            get => Options.Bool["frames_after"];
            set => Options.Bool["frames_after"] = value;
        }

        /// <summary>
        /// Its DefaultValue is null, unlike the other flags, which keeps a third state beside true
        /// and false.
        /// </summary>
        [Description("Prioritize encoding speed"), DefaultValue(null)]
        public bool? prio_speed
        {
            get => Options.Bool["prio_speed"];
            set => Options.Bool["prio_speed"] = value;
        }
    }
}
