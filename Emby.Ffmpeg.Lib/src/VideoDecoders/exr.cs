/*
 * Describes the "exr" video decoder and exposes its four decoding options as typed properties. A
 * static constructor builds the option definitions (name, help text, default, flags and allowed
 * range) and stores them in OptionDefinitions before any instance exists, so each constructor call
 * hands the base class the filled collection. Each property reads and writes the Options store
 * under the same string key as its definition, converting apply_trc between its enum and the
 * stored int. Capabilities declare DR1 plus FrameThreads, along with both slice and frame
 * threading.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Types;


namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class exr : VideoDecoderBase
    {
        /// <summary>
        /// Every option defined below is tagged both as a decoding option and as a video parameter.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding | AvOptionFlags.VideoParam;
        private const string ConstKey = "exr";
        private const string ConstDescription = "OpenEXR image";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.FrameThreads;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Slice | ThreadingCaps.Frame;
        private static readonly HardwareDevice[] ConstHwDevices = { };
        private static readonly PixelFormat[] ConstPixelFormats = { };
        /// <summary>
        /// Has no initializer; the static constructor assigns it, and the runtime runs that
        /// constructor before the first instance constructor reads this value.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }
        
        public exr() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }
        
        /// <summary>
        /// Set the decoding layer
        /// </summary>
        [Description("Set the decoding layer")]
        [DefaultValue(null)]
        public string layer
        {
            // The key must match the one registered in the static constructor; the stored object
            // is cast back to string on read.
            get => (string) Options.String["layer"];
            set => Options.String["layer"] = value;
        }

        /// <summary>
        /// Set the decoding part
        /// </summary>
        [Description("Set the decoding part")]
        [DefaultValue(0)]
        public int? part
        {
            // Its definition declares a range of 0 to int.MaxValue with a default of 0.
            get => Options.Int["part"];
            set => Options.Int["part"] = value;
        }

        /// <summary>
        /// Set the float gamma value when decoding
        /// </summary>
        [Description("Set the float gamma value when decoding")]
        [DefaultValue(1)]
        public float? gamma
        {
            // Its definition allows 0.001 up to float.MaxValue, so zero and negative gammas fall
            // outside the declared range.
            get => Options.Float["gamma"];
            set => Options.Float["gamma"] = value;
        }

        /// <summary>
        /// Color transfer characteristics to apply to EXR linear input
        /// </summary>
        [Description("Color transfer characteristics to apply to EXR linear input")]
        [DefaultValue(2)]
        public apply_trcEnum? apply_trc
        {
            // Stored as a plain int: setting apply_trcEnum.linear writes 8, and reading 8 back
            // casts it to linear.
            get => (apply_trcEnum?) Options.Int["apply_trc"];
            set => Options.Int["apply_trc"] = (int?) value;
        }
        

        /// <summary>
        /// Numeric values must stay identical to those in the EnumValueCollection built in the
        /// static constructor, because the property casts directly between the two.
        /// </summary>
        public enum apply_trcEnum
        {
            [Description("BT.709")]
            bt709 = 1,
            [Description("Gamma")]
            gamma = 2,
            [Description("BT.470 M")]
            gamma22 = 4,
            [Description("BT.470 BG")]
            gamma28 = 5,
            [Description("SMPTE 170 M")]
            smpte170m = 6,
            [Description("SMPTE 240 M")]
            smpte240m = 7,
            [Description("Linear")]
            linear = 8,
            [Description("Log")]
            log = 9,
            [Description("Log square root")]
            log_sqrt = 10,
            [Description("IEC 61966-2-4")]
            iec61966_2_4 = 11,
            [Description("BT.1361")]
            bt1361 = 12,
            [Description("IEC 61966-2-1")]
            iec61966_2_1 = 13,
            [Description("BT.2020 - 10 bit")]
            bt2020_10bit = 14,
            [Description("BT.2020 - 12 bit")]
            bt2020_12bit = 15,
            [Description("SMPTE ST 2084")]
            smpte2084 = 16,
            [Description("SMPTE ST 428-1")]
            smpte428_1 = 17,
        }
        
        
        static exr()
        {
            // Built in a local and assigned once at the end, so OptionDefinitions is only set
            // after every definition has been added.
            OptionDefCollection options = new OptionDefCollection();
            options.Add(new OptionDefString("layer", "Set the decoding layer", null, ConstFlags1));
            options.Add(new OptionDefInt("part", "Set the decoding part", 0, ConstFlags1, 0, int.MaxValue));
            options.Add(new OptionDefFloat("gamma", "Set the float gamma value when decoding", 1, ConstFlags1, 0.001, float.MaxValue));
            // The default is gamma (2); each entry pairs the stored number with the name and label
            // used for the matching enum member.
            options.Add(new OptionDefEnum("apply_trc", "color transfer characteristics to apply to EXR linear input", (int) apply_trcEnum.gamma, ConstFlags1, 1, 18, null,
                new EnumValueCollection
                {
                    { 1, "bt709", "BT.709", ConstFlags1 },
                    { 2, "gamma", "gamma", ConstFlags1 },
                    { 4, "gamma22", "BT.470 M", ConstFlags1 },
                    { 5, "gamma28", "BT.470 BG", ConstFlags1 },
                    { 6, "smpte170m", "SMPTE 170 M", ConstFlags1 },
                    { 7, "smpte240m", "SMPTE 240 M", ConstFlags1 },
                    { 8, "linear", "Linear", ConstFlags1 },
                    { 9, "log", "Log", ConstFlags1 },
                    { 10, "log_sqrt", "Log square root", ConstFlags1 },
                    { 11, "iec61966_2_4", "IEC 61966-2-4", ConstFlags1 },
                    { 12, "bt1361", "BT.1361", ConstFlags1 },
                    { 13, "iec61966_2_1", "IEC 61966-2-1", ConstFlags1 },
                    { 14, "bt2020_10bit", "BT.2020 - 10 bit", ConstFlags1 },
                    { 15, "bt2020_12bit", "BT.2020 - 12 bit", ConstFlags1 },
                    { 16, "smpte2084", "SMPTE ST 2084", ConstFlags1 },
                    { 17, "smpte428_1", "SMPTE ST 428-1", ConstFlags1 },
                }));
            OptionDefinitions = options;
        }

    }
}
