using System;
using System.ComponentModel;
using System.Drawing;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Exceptions;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Featureset;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Options.Indexers;
using Emby.Media.Model.Extensions;
using Emby.Media.Model.Types;
// DO NOT EDIT -- MACHINE GENERATED 

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    [Serializable]
    public sealed class showcqt : AudioFilterBase
    {
        #region Fields (8)

        const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam |
                AvOptionFlags.Filtering;
        const string ConstKey = "showcqt";
        const string ConstDescription = "Convert input audio to a CQT (Constant/Clamped Q Transform) spectrum video output";
        static readonly InputPin[] ConstInputs = new InputPin[]
        {
                    new InputPin(
                        0,
                        "default",
                        "",
                        false,
                        false,
                        new MediaType[]
                        {
                            MediaType.Audio,
                        })
        };
        static readonly OutputPin[] ConstOutputs = new OutputPin[]
        {
                    new OutputPin(
                        0,
                        "default",
                        "",
                        new MediaType[]
                        {
                            MediaType.Video,
                        },
                        true,
                        true)
        };
        const bool ConstSliceThreading = false;
        const bool ConstTimeline = false;
        const bool ConstCommands = false;

        #endregion Fields

        #region Constructors (1)

        public showcqt() : base(
            key: ConstKey,
            description: ConstDescription,
            inputs: ConstInputs,
            outputs: ConstOutputs,
            sliceThreading: ConstSliceThreading,
            timeline: ConstTimeline,
            commands: ConstCommands,
            definitions: OptionDefinitions)
        {
        }

        #endregion Constructors

        #region Enums (1)

        public enum cspEnum
        {
            [Description("Unspecified")]
            unspecified = 2,
            [Description("Bt709")]
            bt709 = 1,
            [Description("Fcc")]
            fcc = 4,
            [Description("Bt470bg")]
            bt470bg = 5,
            [Description("Smpte170m")]
            smpte170m = 6,
            [Description("Smpte240m")]
            smpte240m = 7,
            [Description("Bt2020ncl")]
            bt2020ncl = 9
        } // enum cspEnum

        #endregion Enums

        #region Properties (36)

        public static OptionDefCollection OptionDefinitions { get; }

        [DefaultValue(null)]
        [Description("Set video size")]
        public Size? size
        {
            get => this.Options.ImageSize["size"];
            set => this.Options.ImageSize["size"] = value;
        }

        [DefaultValue(null)]
        [Description("Set video size")]
        public Size? s
        {
            get => this.Options.ImageSize["s"];
            set => this.Options.ImageSize["s"] = value;
        }

        [DefaultValue(null)]
        [Description("Set video rate")]
        public Rational? fps
        {
            get => this.Options.VideoRate["fps"];
            set => this.Options.VideoRate["fps"] = value;
        }

        [DefaultValue(null)]
        [Description("Set video rate")]
        public Rational? rate
        {
            get => this.Options.VideoRate["rate"];
            set => this.Options.VideoRate["rate"] = value;
        }

        [DefaultValue(null)]
        [Description("Set video rate")]
        public Rational? r
        {
            get => this.Options.VideoRate["r"];
            set => this.Options.VideoRate["r"] = value;
        }

        [DefaultValue(-1)]
        [Description("Set bargraph height")]
        public int? bar_h
        {
            get => this.Options.Int["bar_h"];
            set => this.Options.Int["bar_h"] = value;
        }

        [DefaultValue(-1)]
        [Description("Set axis height")]
        public int? axis_h
        {
            get => this.Options.Int["axis_h"];
            set => this.Options.Int["axis_h"] = value;
        }

        [DefaultValue(-1)]
        [Description("Set sonogram height")]
        public int? sono_h
        {
            get => this.Options.Int["sono_h"];
            set => this.Options.Int["sono_h"] = value;
        }

        [DefaultValue(true)]
        [Description("Set fullhd size")]
        public bool? fullhd
        {
            get => this.Options.Bool["fullhd"];
            set => this.Options.Bool["fullhd"] = value;
        }

        [DefaultValue(null)]
        [Description("Set sonogram volume")]
        public string sono_v
        {
            get => this.Options.String["sono_v"];
            set => this.Options.String["sono_v"] = value;
        }

        [DefaultValue(null)]
        [Description("Set sonogram volume")]
        public string volume
        {
            get => this.Options.String["volume"];
            set => this.Options.String["volume"] = value;
        }

        [DefaultValue(null)]
        [Description("Set bargraph volume")]
        public string bar_v
        {
            get => this.Options.String["bar_v"];
            set => this.Options.String["bar_v"] = value;
        }

        [DefaultValue(null)]
        [Description("Set bargraph volume")]
        public string volume2
        {
            get => this.Options.String["volume2"];
            set => this.Options.String["volume2"] = value;
        }

        [DefaultValue(3)]
        [Description("Set sonogram gamma")]
        public float? sono_g
        {
            get => this.Options.Float["sono_g"];
            set => this.Options.Float["sono_g"] = value;
        }

        [DefaultValue(3)]
        [Description("Set sonogram gamma")]
        public float? gamma
        {
            get => this.Options.Float["gamma"];
            set => this.Options.Float["gamma"] = value;
        }

        [DefaultValue(1)]
        [Description("Set bargraph gamma")]
        public float? bar_g
        {
            get => this.Options.Float["bar_g"];
            set => this.Options.Float["bar_g"] = value;
        }

        [DefaultValue(1)]
        [Description("Set bargraph gamma")]
        public float? gamma2
        {
            get => this.Options.Float["gamma2"];
            set => this.Options.Float["gamma2"] = value;
        }

        [DefaultValue(1)]
        [Description("Set bar transparency")]
        public float? bar_t
        {
            get => this.Options.Float["bar_t"];
            set => this.Options.Float["bar_t"] = value;
        }

        [DefaultValue(0.17)]
        [Description("Set timeclamp")]
        public double? timeclamp
        {
            get => this.Options.Double["timeclamp"];
            set => this.Options.Double["timeclamp"] = value;
        }

        [DefaultValue(0.17)]
        [Description("Set timeclamp")]
        public double? tc
        {
            get => this.Options.Double["tc"];
            set => this.Options.Double["tc"] = value;
        }

        [DefaultValue(0)]
        [Description("Set attack time")]
        public double? attack
        {
            get => this.Options.Double["attack"];
            set => this.Options.Double["attack"] = value;
        }

        [DefaultValue(20.0152)]
        [Description("Set base frequency")]
        public double? basefreq
        {
            get => this.Options.Double["basefreq"];
            set => this.Options.Double["basefreq"] = value;
        }

        [DefaultValue(20495.6)]
        [Description("Set end frequency")]
        public double? endfreq
        {
            get => this.Options.Double["endfreq"];
            set => this.Options.Double["endfreq"] = value;
        }

        [DefaultValue(1)]
        [Description("Set coeffclamp")]
        public float? coeffclamp
        {
            get => this.Options.Float["coeffclamp"];
            set => this.Options.Float["coeffclamp"] = value;
        }

        [DefaultValue(null)]
        [Description("Set tlength")]
        public string tlength
        {
            get => this.Options.String["tlength"];
            set => this.Options.String["tlength"] = value;
        }

        [DefaultValue(6)]
        [Description("Set transform count")]
        public int? count
        {
            get => this.Options.Int["count"];
            set => this.Options.Int["count"] = value;
        }

        [DefaultValue(0)]
        [Description("Set frequency count")]
        public int? fcount
        {
            get => this.Options.Int["fcount"];
            set => this.Options.Int["fcount"] = value;
        }

        [Description("Set axis font file")]
        public string fontfile
        {
            get => this.Options.String["fontfile"];
            set => this.Options.String["fontfile"] = value;
        }

        [Description("Set axis font")]
        public string font
        {
            get => this.Options.String["font"];
            set => this.Options.String["font"] = value;
        }

        [DefaultValue(null)]
        [Description("Set font color")]
        public string fontcolor
        {
            get => this.Options.String["fontcolor"];
            set => this.Options.String["fontcolor"] = value;
        }

        [Description("Set axis image")]
        public string axisfile
        {
            get => this.Options.String["axisfile"];
            set => this.Options.String["axisfile"] = value;
        }

        [DefaultValue(true)]
        [Description("Draw axis")]
        public bool? axis
        {
            get => this.Options.Bool["axis"];
            set => this.Options.Bool["axis"] = value;
        }

        [DefaultValue(true)]
        [Description("Draw axis")]
        public bool? text
        {
            get => this.Options.Bool["text"];
            set => this.Options.Bool["text"] = value;
        }

        [DefaultValue(2)]
        [Description("Set color space")]
        public cspEnum? csp
        {
            get => (cspEnum?)this.Options.Int["csp"];
            set => this.Options.Int["csp"] = (int?)value;
        }

        [DefaultValue(null)]
        [Description("Set color scheme")]
        public string cscheme
        {
            get => this.Options.String["cscheme"];
            set => this.Options.String["cscheme"] = value;
        }
        #endregion Properties
    } // class showcqt

} // namespace Emby.Ffmpeg.Lib.AudioFilters
