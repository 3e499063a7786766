/*
 * Describes one video encoder, an HEVC encoder backed by MediaFoundation, as data that the base
 * class receives. It holds a key, a description, capability flags, an empty hardware-device list,
 * two accepted pixel formats and a static set of option definitions. The constructor passes all of
 * these to the base class. The public properties are typed views over the inherited Options store,
 * keyed by the same names as the definitions ("rate_control", "scenario", "quality",
 * "hw_encoding"). Enum properties convert between nullable ints and enums, and a null value means
 * the option is unset.
 */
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
    /// <summary>
    ///     HEVC via MediaFoundation
    /// </summary>
    [Serializable]
    public sealed class hevc_mf : VideoEncoderBase
    {
        #region Constants

        /// <summary>
        /// Every option definition and every enum value below carries these flags, which mark them
        /// as encoding-time video parameters.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.VideoParam;
        /// <summary>
        /// Key handed to the base constructor; it is spelled the same as the class name.
        /// </summary>
        private const string ConstKey   = "hevc_mf";
        private const string ConstDescription  = "HEVC via MediaFoundation";

        /// <summary>
        /// The capability bits are passed to the base class unchanged.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.Truncated | GeneralCaps.OtherThreads;
        
        /// <summary>
        /// No threading modes are declared for this encoder.
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        
        /// <summary>
        /// The array is empty, so no hardware device types are listed, even though the option
        /// definitions include a "hw_encoding" switch.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = {};

        /// <summary>
        /// Two accepted input formats, with nv12 listed before yuv420p; each uses the default
        /// Endian value.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats =
        {
            new PixelFormat(ColorFormats.nv12, default(Endian))
            , new PixelFormat(ColorFormats.yuv420p, default(Endian))
        };

        #endregion Constants

        #region Constructor

        /// <summary>
        /// OptionDefinitions is a static property, so every instance passes the same collection
        /// object to the base class. Static initializers run before any instance constructor, so
        /// the collection already exists when this call runs.
        /// </summary>
        public hevc_mf()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }

        #endregion Constructor

        #region Public Properties

        /// <summary>
        ///     Option Definitions Collection
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefEnum("rate_control", "Select rate control mode", -1, ConstFlags1, -1, int.MaxValue, null, new EnumValueCollection
            {
                { -1, "default", "Default mode", ConstFlags1 }, 
                { 0, "cbr", "CBR mode", ConstFlags1 }, 
                { 1, "pc_vbr", "Peak constrained VBR mode", ConstFlags1 }, 
                { 2, "u_vbr", "Unconstrained VBR mode", ConstFlags1 }, 
                { 3, "quality", "Quality mode", ConstFlags1 }, 
                { 4, "ld_vbr", "Low delay VBR mode", ConstFlags1 }, 
                { 5, "g_vbr", "Global VBR mode", ConstFlags1 }, 
                { 6, "gld_vbr", "Global low delay VBR mode", ConstFlags1 }
            }),
            new OptionDefEnum("scenario", "Select usage scenario", -1, ConstFlags1, -1, int.MaxValue, null, new EnumValueCollection
            {
                { -1, "default", "Default scenario", ConstFlags1 }, 
                { 1, "display_remoting", "Display remoting", ConstFlags1 }, 
                { 2, "video_conference", "Video conference", ConstFlags1 }, 
                { 3, "archive", "Archive", ConstFlags1 }, 
                { 4, "live_streaming", "Live streaming", ConstFlags1 }, 
                { 5, "camera_record", "Camera record", ConstFlags1 }, 
                { 6, "display_remoting_with_feature_map", "Display remoting with feature map", ConstFlags1 }
            }),
            new OptionDefInt("quality", "Quality", -1, ConstFlags1, -1, 100),
            new OptionDefBool("hw_encoding", "Force hardware encoding", false, "False", ConstFlags1)
        };

        #region Additioanl Properties

        #region rate_control

        /// <summary>
        ///     Select rate control mode
        /// </summary>
        [Description("Select rate control mode")]
        [DefaultValue(-1)]
        public rate_controlEnum? rate_control
        {
            // Reads the stored integer and maps it back to the enum, keeping "unset" apart from an
            // explicit "default" (-1).
            get
            {
                // The key must match the definition name "rate_control" exactly, or the lookup
                // reads a different entry.
                int? value = Options.Int["rate_control"];
                // A missing value returns null instead of being cast, so callers can tell unset
                // from -1.
                if (!value.HasValue)
                    return null;
                
                // The cast does not check enum membership, so the stored integer passes through as
                // it is. For example, a stored 4 yields LowDelayVbr.
                return (rate_controlEnum)value;
            }
            // Stores the enum's underlying integer, which lines up with the definition's numbers.
            // PeakConstrainedVbr becomes 1, the same value as the "pc_vbr" entry. Assigning null
            // stores null.
            set => Options.Int["rate_control"] = (int?) value;
        }

        /// <summary>
        ///     Select rate control mode
        /// </summary>
        public enum rate_controlEnum
        {
            /// <summary>
            ///     Default mode
            /// </summary>
            [Description("Default mode")]
            @default = -1,
            /// <summary>
            ///     CBR mode
            /// </summary>
            [Description("CBR mode")]
            Cbr = 0,
            /// <summary>
            ///     Peak constrained VBR mode
            /// </summary>
            [Description("Peak constrained VBR mode")]
            PeakConstrainedVbr = 1,
            /// <summary>
            ///     Unconstrained VBR mode
            /// </summary>
            [Description("Unconstrained VBR mode")]
            UnconstrainedVbr = 2,
            /// <summary>
            ///     Quality mode
            /// </summary>
            [Description("Quality mode")]
            quality = 3,
            /// <summary>
            ///     Low delay VBR mode
            /// </summary>
            [Description("Low delay VBR mode")]
            LowDelayVbr = 4,
            /// <summary>
            ///     Global VBR mode
            /// </summary>
            [Description("Global VBR mode")]
            GlobalVbr = 5,
            /// <summary>
            ///     Global low delay VBR mode
            /// </summary>
            [Description("Global low delay VBR mode")]
            GlobalLowDelayVbr = 6
        }

        #endregion rate_control

        #region scenario

        /// <summary>
        ///     Select usage scenario
        /// </summary>
        [Description("Select usage scenario")]
        [DefaultValue(-1)]
        public scenarioEnum? scenario
        {
            // Works the same way as rate_control, over the "scenario" entry.
            get
            {
                // The key has to stay in step with the "scenario" definition name.
                int? value = Options.Int["scenario"];
                // Null means the option is unset and is returned as null.
                if (!value.HasValue)
                    return null;
                
                // scenarioEnum has no member with value 0, matching the definition list, which
                // jumps from -1 to 1. A stored integer is cast without a membership check.
                return (scenarioEnum)value;
            }
            // Setting live_streaming stores 4, and @default stores -1.
            set => Options.Int["scenario"] = (int?) value;
        }

        /// <summary>
        ///     Select usage scenario
        /// </summary>
        public enum scenarioEnum
        {
            /// <summary>
            ///     Default scenario
            /// </summary>
            [Description("Default scenario")]
            @default = -1,
            /// <summary>
            ///     Display remoting
            /// </summary>
            [Description("Display remoting")]
            display_remoting = 1,
            /// <summary>
            ///     Video conference
            /// </summary>
            [Description("Video conference")]
            video_conference = 2,
            /// <summary>
            ///     Archive
            /// </summary>
            [Description("Archive")]
            archive = 3,
            /// <summary>
            ///     Live streaming
            /// </summary>
            [Description("Live streaming")]
            live_streaming = 4,
            /// <summary>
            ///     Camera record
            /// </summary>
            [Description("Camera record")]
            camera_record = 5,
            /// <summary>
            ///     Display remoting with feature map
            /// </summary>
            [Description("Display remoting with feature map")]
            display_remoting_with_feature_map = 6
        }

        #endregion scenario

        #region quality

        /// <summary>
        ///     Quality
        /// </summary>
        [Description("Quality")]
        [DefaultValue(-1)]
        public int? quality
        {
            // Reads the raw nullable integer with no conversion. The definition allows -1 to 100,
            // but this property itself does not enforce that range.
            get => Options.Int["quality"];
            // Any int is written as given, and null clears the value.
            set => Options.Int["quality"] = value;
        }

        #endregion quality

        #region hw_encoding

        /// <summary>
        ///     Force hardware encoding
        /// </summary>
        [Description("Force hardware encoding")]
        [DefaultValue(false)]
        public bool? hw_encoding
        {
            // Reads from the boolean store rather than the integer one, matching the OptionDefBool
            // definition whose default is false.
            get => Options.Bool["hw_encoding"];
            // Null is stored as null, which is distinct from an explicit false.
            set => Options.Bool["hw_encoding"] = value;
        }

        #endregion hw_encoding

        #endregion Additioanl Properties

        #endregion Public Properties
    }
}
