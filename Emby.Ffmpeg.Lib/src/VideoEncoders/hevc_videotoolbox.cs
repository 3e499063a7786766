/*
 * Describes the VideoToolbox HEVC encoder. A fixed key, description, capability flags (DR1, Delay,
 * Hardware) and five accepted pixel formats go to the VideoEncoderBase constructor, along with
 * eight option definitions. Each typed property reads or writes one of those options by its string
 * key through the base class's Options indexers. The property, its key and its definition must
 * therefore stay in step. No hardware devices are listed.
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
    public sealed class hevc_videotoolbox : VideoEncoderBase
    {
        #region AVOptionFlags constants
        /// <summary>
        /// Every option and named value below carries this flag, marking each one as an encoding
        /// parameter for video.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.VideoParam;
        #endregion

        private const string ConstKey = "hevc_videotoolbox";
        private static readonly HardwareDevice[] ConstHwDevices = Array.Empty<HardwareDevice>();
        /// <summary>
        /// p010 is the only entry with an explicit little-endian byte order; the other four leave
        /// endianness unspecified.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = 
        {
            new PixelFormat(ColorFormats.videotoolbox_vld, Endian.Unspecified),
            new PixelFormat(ColorFormats.nv12, Endian.Unspecified),
            new PixelFormat(ColorFormats.yuv420p, Endian.Unspecified),
            new PixelFormat(ColorFormats.bgra, Endian.Unspecified),
            new PixelFormat(ColorFormats.p010, Endian.LittleEndian)
        };

        private const string ConstDescription = "VideoToolbox H.265 Encoder";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.Delay | GeneralCaps.Hardware;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        /// <summary>
        /// The profile definition has default 0 and range 0 to 3, but only 1 (main) and 2 (main10)
        /// have names. alpha_quality is a double from 0 to 1. prio_speed is the only option with a
        /// null default, shown as auto, so it can stay unset instead of false.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefEnum64("profile", "Profile", 0, ConstFlags1, 0, 3, null, new Enum64ValueCollection
            {
                {  1L,  "main",     "Main Profile",     ConstFlags1 },
                {  2L,  "main10",   "Main10 Profile",   ConstFlags1 }
            } ),
            new OptionDefDouble("alpha_quality", "Compression quality for the alpha channel", 0, ConstFlags1, 0, 1),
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
        public hevc_videotoolbox() : base(ConstKey,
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
            [Description("Main Profile")]
            main = 1L,
            [Description("Main10 Profile")]
            main10 = 2L
        }

        /// <summary>
        /// A null stored value reads back as null. Any other stored number still casts without
        /// error, so the default 0 comes back as a profileEnum that matches no named member.
        /// </summary>
        [Description("Profile"), DefaultValue(0)]
        public profileEnum? profile
        {
            get => (profileEnum?)Options.Int64["profile"];
            // Setting main10 stores 2; setting null writes null through the indexer.
            set => Options.Int64["profile"] = (long?)value;
        }

        /// <summary>
        /// Stored as a double, which the definition bounds to the range 0 through 1.
        /// </summary>
        [Description("Compression quality for the alpha channel"), DefaultValue(0)]
        public double? alpha_quality
        {
            get => Options.Double["alpha_quality"];
            set => Options.Double["alpha_quality"] = value;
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
