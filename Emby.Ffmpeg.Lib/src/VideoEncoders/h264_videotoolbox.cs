/*
 * Describes the VideoToolbox H.264 encoder to the library. Fixed constants give its key,
 * description, capabilities, an empty hardware device list and three accepted pixel formats. A
 * static constructor builds the option definitions for profile, level, entropy coding and seven
 * boolean switches. The runtime runs that static constructor before the first instance is created,
 * so the shared OptionDefinitions collection is already filled when each instance constructor
 * passes it, with the constants, to the VideoEncoderBase constructor. Each typed property then
 * reads and writes one option by key through the Options store, casting between the nested enums
 * and the stored numbers.
 */
using System.ComponentModel;

using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoEncoders
{
    /// <summary>
    /// VideoToolbox H.264 Encoder.<br />
    /// </summary>
    [System.Serializable]
    public sealed class h264_videotoolbox : VideoEncoderBase
    {
        #region ENUM: coderEnum

        /// <summary>
        /// Mirrors the coder option's values: cavlc and vlc share 1, and cabac and ac share 2, so
        /// either name sets the same number. Turning 1 back into text may give either alias,
        /// because .NET does not specify which name it returns for duplicate values.
        /// </summary>
        public enum coderEnum
        {
            /// <summary>
            /// CAVLC entropy coding
            /// </summary>
            [Description("CAVLC entropy coding")]
            cavlc = 1,

            /// <summary>
            /// CAVLC entropy coding
            /// </summary>
            [Description("CAVLC entropy coding")]
            vlc = 1,

            /// <summary>
            /// CABAC entropy coding
            /// </summary>
            [Description("CABAC entropy coding")]
            cabac = 2,

            /// <summary>
            /// CABAC entropy coding
            /// </summary>
            [Description("CABAC entropy coding")]
            ac = 2

        }

        #endregion

        #region ENUM: levelEnum

        /// <summary>
        /// Each member's number is the H.264 level times ten, matching the level option values. For
        /// example, _4_1 is 41 for level 4.1 and _1_3 is 13. No members lie between 13 and 30.
        /// </summary>
        public enum levelEnum
        {
            /// <summary>
            /// Level 1.3, only available with Baseline Profile
            /// </summary>
            [Description("Level 1.3, only available with Baseline Profile")]
            _1_3 = 13,

            /// <summary>
            ///  Level 3.0
            /// </summary>
            [Description("Level 3.0")]
            _3_0 = 30,

            /// <summary>
            ///  Level 3.1
            /// </summary>
            [Description("Level 3.1")]
            _3_1 = 31,

            /// <summary>
            ///  Level 3.2
            /// </summary>
            [Description("Level 3.2")]
            _3_2 = 32,

            /// <summary>
            ///  Level 4.0
            /// </summary>
            [Description("Level 4.0")]
            _4_0 = 40,

            /// <summary>
            ///  Level 4.1
            /// </summary>
            [Description("Level 4.1")]
            _4_1 = 41,

            /// <summary>
            ///  Level 4.2
            /// </summary>
            [Description("Level 4.2")]
            _4_2 = 42,

            /// <summary>
            ///  Level 5.0
            /// </summary>
            [Description("Level 5.0")]
            _5_0 = 50,

            /// <summary>
            ///  Level 5.1
            /// </summary>
            [Description("Level 5.1")]
            _5_1 = 51,

            /// <summary>
            ///  Level 5.2
            /// </summary>
            [Description("Level 5.2")]
            _5_2 = 52,


        }
        #endregion

        #region ENUM: profileEnum

        /// <summary>
        /// Backed by long so the profile property can cast straight to and from the Int64 option
        /// store. The numbers 1 to 4 match the profile option's values.
        /// </summary>
        public enum profileEnum : long
        {
            /// <summary>
            /// Baseline Profile
            /// </summary>
            [Description("Baseline Profile")]
            baseline = 1,

            /// <summary>
            /// Main Profile
            /// </summary>
            [Description("Main Profile")]
            main = 2,

            /// <summary>
            /// High Profile
            /// </summary>
            [Description("High Profile")]
            high = 3,

            /// <summary>
            /// Extend Profile
            /// </summary>
            [Description("Extend Profile")]
            extended = 4
        }
        #endregion

        #region Fields

        /// <summary>
        /// Every option definition and every enum value in the static constructor carries these
        /// same flags, marking each one as a video encoding parameter.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.VideoParam;
        private const string ConstKey = "h264_videotoolbox";
        private const string ConstDescription = "VideoToolbox H.264 Encoder";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.FrameThreads | GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        /// <summary>
        /// Empty, so no hardware device types are listed for this encoder.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = {};
        /// <summary>
        /// The three accepted input pixel formats, in this order: nv12, bgra and yuv420p, each with
        /// unspecified byte order.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = { new PixelFormat(ColorFormats.nv12, Endian.Unspecified),  new PixelFormat(ColorFormats.bgra, Endian.Unspecified),  new PixelFormat(ColorFormats.yuv420p, Endian.Unspecified) };

        #endregion

        #region Ctor

        /// <summary>
        /// Relies on OptionDefinitions already being set, which the runtime ensures by running the
        /// static constructor before any instance is built.
        /// </summary>
        public h264_videotoolbox()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }

        /// <summary>
        /// Runs once, before the first instance or any static member access. The static field
        /// initializers above, including the device and pixel format arrays, complete before this
        /// body starts.
        /// </summary>
        static h264_videotoolbox()
        {
            // The key strings here must match the strings the properties below pass to Options;
            // otherwise a property reads and writes a key that has no definition. The coder list
            // gives two names for each number so that either spelling is accepted.
            OptionDefCollection definitions = new OptionDefCollection 
            {
                new OptionDefEnum64("profile", "Profile", 0, ConstFlags1, 0, 5, null, new Enum64ValueCollection 
                { 
                    { 1L,  "baseline",  "Baseline Profile",  ConstFlags1 }, 
                    { 2L,  "main",      "Main Profile",      ConstFlags1 }, 
                    { 3L,  "high",      "High Profile",      ConstFlags1 }, 
                    { 4L,  "extended",  "Extend Profile",    ConstFlags1 } 
                }),
                new OptionDefEnum("level", "Level", 0, ConstFlags1, 0, 52, null, new EnumValueCollection 
                { 
                    { 13,  "1.3", "Level 1.3, only available with Baseline Profile", ConstFlags1 }, 
                    { 30,  "3.0", "Level 3.0", ConstFlags1 }, 
                    { 31,  "3.1", "Level 3.1", ConstFlags1 }, 
                    { 32,  "3.2", "Level 3.2", ConstFlags1 }, 
                    { 40,  "4.0", "Level 4.0", ConstFlags1 }, 
                    { 41,  "4.1", "Level 4.1", ConstFlags1 }, 
                    { 42,  "4.2", "Level 4.2", ConstFlags1 }, 
                    { 50,  "5.0", "Level 5.0", ConstFlags1 }, 
                    { 51,  "5.1", "Level 5.1", ConstFlags1 }, 
                    { 52,  "5.2", "Level 5.2", ConstFlags1 }  
                }),
                new OptionDefEnum("coder", "Entropy coding", 0, ConstFlags1, 0, 2, null, new EnumValueCollection 
                { 
                    { 1,  "cavlc",  "CAVLC entropy coding", ConstFlags1 }, 
                    { 1,  "vlc",  "CAVLC entropy coding", ConstFlags1 }, 
                    { 2,  "cabac",  "CABAC entropy coding", ConstFlags1 }, 
                    { 2,  "ac",  "CABAC entropy coding", ConstFlags1 } 
                }),
                new OptionDefBool("a53cc", "Use A53 Closed Captions (if available)", true, "True", ConstFlags1),
                new OptionDefBool("allow_sw", "Allow software encoding", false, "False", ConstFlags1),
                new OptionDefBool("require_sw", "Require software encoding", false, "False", ConstFlags1),
                new OptionDefBool("realtime", "Hint that encoding should happen in real-time if not faster (e.g. capturing from camera).", false, "False", ConstFlags1),
                new OptionDefBool("frames_before", "Other frames will come before the frames in this session. This helps smooth concatenation issues.", false, "False", ConstFlags1),
                new OptionDefBool("frames_after", "Other frames will come after the frames in this session. This helps smooth concatenation issues.", false, "False", ConstFlags1),
                new OptionDefBool("prio_speed", "prioritize encoding speed", null, "auto", ConstFlags1),
            };

            // A getter-only auto property can be assigned only in the static constructor, so the
            // collection reference stays fixed after this point.
            OptionDefinitions = definitions;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Profile
        /// </summary>
        [Description("Profile")]
        [DefaultValue(0)]
        public profileEnum? profile
        {
            // A null stored value gives a null profile. Any other number is cast without checking,
            // so a stored 0 comes back as an unnamed profileEnum value rather than failing.
            get { return (profileEnum?)Options.Int64["profile"]; }
            set { Options.Int64["profile"] = (long?)value; }
        }

        /// <summary>
        /// Level
        /// </summary>
        [Description("Level")]
        [DefaultValue(0)]
        public levelEnum? level
        {
            // Uses the int store, not Int64, in line with the OptionDefEnum definition. For
            // example, setting levelEnum._5_1 stores 51.
            get { return (levelEnum?)Options.Int["level"]; }
            set { Options.Int["level"] = (int?)value; }
        }

        /// <summary>
        /// Entropy coding
        /// </summary>
        [Description("Entropy coding")]
        [DefaultValue(0)]
        public coderEnum? coder
        {
            // Setting cavlc or vlc stores 1 either way. Reading 1 back returns a value that
            // compares equal to both names.
            get { return (coderEnum?)Options.Int["coder"]; }
            set { Options.Int["coder"] = (int?)value; }
        }

        /// <summary>
        /// Use A53 Closed Captions (if available)
        /// </summary>
        [Description("Use A53 Closed Captions (if available)")]
        [DefaultValue(true)]
        public bool? a53cc
        {
            // Returns whatever the Bool store holds for the key. The true in the attribute and in
            // the definition is the listed default; this getter adds no default of its own.
            get { return Options.Bool["a53cc"]; }
            set { Options.Bool["a53cc"] = value; }
        }

        /// <summary>
        /// Allow software encoding
        /// </summary>
        [Description("Allow software encoding")]
        [DefaultValue(false)]
        public bool? allow_sw
        {
            // Stored under its own key. Nothing in this class relates it to require_sw.
            get { return Options.Bool["allow_sw"]; }
            set { Options.Bool["allow_sw"] = value; }
        }

        /// <summary>
        /// Require software encoding
        /// </summary>
        [Description("Require software encoding")]
        [DefaultValue(false)]
        public bool? require_sw
        {
            // Independent of allow_sw here; the two booleans are set and read separately.
            get { return Options.Bool["require_sw"]; }
            set { Options.Bool["require_sw"] = value; }
        }

        /// <summary>
        /// Hint that encoding should happen in real-time if not faster (e.g. capturing from camera).
        /// </summary>
        [Description("Hint that encoding should happen in real-time if not faster (e.g. capturing from camera).")]
        [DefaultValue(false)]
        public bool? realtime
        {
            // A plain pass-through to the Bool store; null leaves the value unset from this
            // property's side.
            get { return Options.Bool["realtime"]; }
            set { Options.Bool["realtime"] = value; }
        }

        /// <summary>
        /// Other frames will come before the frames in this session. This helps smooth concatenation issues.
        /// </summary>
        [Description("Other frames will come before the frames in this session. This helps smooth concatenation issues.")]
        [DefaultValue(false)]
        public bool? frames_before
        {
            // Paired with frames_after below. Each is a separate key and can be set alone.
            get { return Options.Bool["frames_before"]; }
            set { Options.Bool["frames_before"] = value; }
        }

        /// <summary>
        /// Other frames will come after the frames in this session. This helps smooth concatenation issues.
        /// </summary>
        [Description("Other frames will come after the frames in this session. This helps smooth concatenation issues.")]
        [DefaultValue(false)]
        public bool? frames_after
        {
            get { return Options.Bool["frames_after"]; }
            set { Options.Bool["frames_after"] = value; }
        }

        /// <summary>
        /// Prioritize encoding speed
        /// </summary>
        [Description("Prioritize encoding speed")]
        [DefaultValue(null)]
        public bool? prio_speed
        {
            // Null is a meaningful value here, because the definition's default is null, shown as
            // auto, rather than true or false.
            get { return Options.Bool["prio_speed"]; }
            set { Options.Bool["prio_speed"] = value; }
        }

        #endregion
        /// <summary>
        /// Static, so every instance passes the same collection object to its base constructor.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }
    }
}
