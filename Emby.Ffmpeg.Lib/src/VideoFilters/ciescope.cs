/*
 * Describes the ciescope video filter to the option model. The constructor hands VideoFilterBase a
 * constant key, a description, one input pin, one output pin and three capability switches. After
 * that, each public property reads or writes a named entry of the inherited Options store.
 * Enum-typed properties cast or convert between the enum and the stored int or flag value on every
 * access, so the store holds raw values rather than enum objects.
 */
using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    [Serializable]
    public sealed class ciescope : VideoFilterBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        private const string ConstKey = "ciescope";
        private const string ConstDescription = "Video CIE scope";
        /// <summary>
        /// Capability switches passed to the base constructor: slice threading, timeline support
        /// and runtime commands are all off for this filter.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        /// <summary>
        /// Both pins are named "default" and are created with 0 and an empty ColorFormats array.
        /// </summary>
        private static readonly InputPin[] ConstInputs =
        {
            new VideoInputPin("default", 0, new ColorFormats[]
            {
            
            })
        };
        private static readonly OutputPin[] ConstOutputs =
        {
            new VideoOutputPin("default", 0, new ColorFormats[]
            {
            
            })
        };

        /// <summary>
        /// Takes no input: every argument comes from the static constants and collections declared
        /// in this class.
        /// </summary>
        public ciescope() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {

        }



        /// <summary>
        /// Static, so it is initialised once per type before first use and passed to every
        /// constructor call; for this filter it is built with no entries.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } =
            new OptionDefCollection
            {
                
            };


        /// <summary>
        /// Casts through int? in both directions, so null passes through unchanged and any stored
        /// integer comes back as a systemEnum even if no member has that value. The default 7 is
        /// the value shared by SystemHdtv and SystemRec709.
        /// </summary>
        [Description("Set color system")]
        [DefaultValue(7)]
        public systemEnum? system
        {
            get => (systemEnum?)Options.Int["system"];
            set => Options.Int["system"] = (int?)value;
        }

        /// <summary>
        /// Exposed as CieSystem but stored under the key "cie"; the default 0 is XyY.
        /// </summary>
        [Description("Set cie system")]
        [DefaultValue(0)]
        public cieEnum? CieSystem
        {
            get => (cieEnum?)Options.Int["cie"];
            set => Options.Int["cie"] = (int?)value;
        }

        /// <summary>
        /// Gamut selection is a bit set kept in the Flags collection: the setter turns the enum
        /// into a flags string and the getter parses it back. For example, Ntsc | Ebu combines bits
        /// 1 and 4 into the value 5.
        /// </summary>
        [Description("Set what gamuts to draw")]
        [DefaultValue(null)]
        public gamutsEnum? gamuts
        {
            get => Options.Flags["gamuts"].ParseAsFlags<gamutsEnum>();
            set => Options.Flags["gamuts"] = value.ToFlagsString();
        }

        /// <summary>
        /// Size and SizeAlias write the keys "size" and "s" respectively, so each property reads
        /// back what was stored under its own key.
        /// </summary>
        [Description("Set ciescope size")]
        [DefaultValue(512)]
        public int? Size
        {
            get => Options.Int["size"];
            set => Options.Int["size"] = value;
        }
        [Description("Set ciescope size")]
        [DefaultValue(512)]
        public int? SizeAlias
        {
            get => Options.Int["s"];
            set => Options.Int["s"] = value;
        }



        /// <summary>
        /// Same pairing as the size properties: intensity uses the key "intensity" and
        /// IntensityAlias uses "i", both defaulting to 0.001.
        /// </summary>
        [Description("Set ciescope intensity")]
        [DefaultValue(0.001)]
        public float? intensity
        {
            get => Options.Float["intensity"];
            set => Options.Float["intensity"] = value;
        }
        [Description("Set ciescope intensity")]
        [DefaultValue(0.001)]
        public float? IntensityAlias
        {
            get => Options.Float["i"];
            set => Options.Float["i"] = value;
        }


        [Description("The contrast")]
        [DefaultValue(0.75)]
        public float? contrast
        {
            get => Options.Float["contrast"];
            set => Options.Float["contrast"] = value;
        }
        [Description("The corrgamma")]
        [DefaultValue(true)]
        public bool? corrgamma
        {
            get => Options.Bool["corrgamma"];
            set => Options.Bool["corrgamma"] = value;
        }
        [Description("The showwhite")]
        [DefaultValue(false)]
        public bool? showwhite
        {
            get => Options.Bool["showwhite"];
            set => Options.Bool["showwhite"] = value;
        }



        /// <summary>
        /// Only gamma uses the Double collection; the other numeric settings in this filter are int
        /// or float.
        /// </summary>
        [Description("The gamma")]
        [DefaultValue(2.6)]
        public double? gamma
        {
            get => Options.Double["gamma"];
            set => Options.Double["gamma"] = value;
        }

        [Description("Fill with CIE colors")]
        [DefaultValue(true)]
        public bool? Fill
        {
            get => Options.Bool["fill"];
            set => Options.Bool["fill"] = value;
        }


        /// <summary>
        /// Values run from 0 to 2, and the DefaultValue(0) on CieSystem selects XyY.
        /// </summary>
        public enum cieEnum
        {
            [Description("CIE 1931 xyY")] XyY = 0,
            [Description("CIE 1960 UCS")] Ucs = 1,
            [Description("CIE 1976 Luv")] Luv = 2
        }
        /// <summary>
        /// One bit per gamut, bits 0 through 13, so any combination fits in the low 14 bits; none
        /// (0) means no gamut is selected.
        /// </summary>
        [Flags]
        public enum gamutsEnum
        {
            [Description("No flag is set")] none = 0,
            [Description("The ntsc value")] Ntsc = 1 << 0,
            [Description("The 470m value")] Ntsc470M = 1 << 1,
            [Description("The ebu value")] Ebu = 1 << 2,
            [Description("The 470bg value")] Bg470 = 1 << 3,
            [Description("The smpte value")] smpte = 1 << 4,
            [Description("The 240m value")] Smpte240M = 1 << 5,
            [Description("The apple value")] apple = 1 << 6,
            [Description("The widergb value")] widergb = 1 << 7,
            [Description("The cie1931 value")] Cie1931 = 1 << 8,
            [Description("The hdtv value")] Hdtv = 1 << 9,
            [Description("The rec709 value")] Rec709 = 1 << 10,
            [Description("The uhdtv value")] Uhdtv = 1 << 11,
            [Description("The rec2020 value")] Rec2020 = 1 << 12,
            [Description("The dcip3 value")] dcip3 = 1 << 13
        }
        /// <summary>
        /// Several names share a value (0, 1, 7 and 8 each have two), so a value read back from the
        /// store equals both names, and ToString returns one of them with no guaranteed choice.
        /// </summary>
        public enum systemEnum
        {
            [Description("NTSC 1953 Y\'I\'O\' (ITU-R BT.470 System M)")] SystemNtsc = 0,
            [Description("NTSC 1953 Y\'I\'O\' (ITU-R BT.470 System M)")] SystemNtsc470M = 0,
            [Description("EBU Y\'U\'V\' (PAL/SECAM) (ITU-R BT.470 System B, G)")] SystemEbu = 1,
            [Description("EBU Y\'U\'V\' (PAL/SECAM) (ITU-R BT.470 System B, G)")] SystemBg470 = 1,
            [Description("SMPTE-C RGB")] smpte = 2,
            [Description("SMPTE-240M Y\'PbPr")] SystemSmpte240M = 3,
            [Description("Apple RGB")] apple = 4,
            [Description("Adobe Wide Gamut RGB")] widergb = 5,
            [Description("CIE 1931 RGB")] SystemCie1931 = 6,
            [Description("ITU.BT-709 Y\'CbCr")] SystemHdtv = 7,
            [Description("ITU.BT-709 Y\'CbCr")] SystemRec709 = 7,
            [Description("ITU-R.BT-2020")] SystemUhdtv = 8,
            [Description("ITU-R.BT-2020")] SystemRec2020 = 8,
            [Description("DCI-P3")] dcip3 = 9
        }
    }
}
