/*
 * Describes an audio denoising filter keyed "afftdn" as a typed object. A static constructor
 * builds one input pin, one output pin and a shared table of option definitions, and every
 * instance passes these to AudioFilterBase. Each option exists under a long name and a short
 * alias, and each name has its own nullable property. That property reads or writes the base
 * Options store under its own key through the Float, Int, Bool or String indexer. Enum-typed
 * properties cast between their enum and the stored int, so each enum's numbers must match the
 * value list in the matching definition.
 */
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Options.Indexers;
using Emby.Media.Model.Enums;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    /// <summary>
    /// Pins and option definitions are static, so they are not part of any serialized instance and
    /// are rebuilt by the static constructor in each process.
    /// </summary>
    [Serializable]
    public sealed class afftdn : AudioFilterBase
    {
        /// <summary>
        /// Every option definition and every enum value below carries these flags, marking it as an
        /// audio parameter used for filtering.
        /// </summary>
        private const Emby.Ffmpeg.Model.Enums.AvOptionFlags ConstFlags1 = Emby.Ffmpeg.Model.Enums.AvOptionFlags.AudioParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering;
        /// <summary>
        /// The constructor does not read ConstKey or ConstDescription; it passes the same text as
        /// literals, so changing a constant here alone does not reach the base.
        /// </summary>
        private const string ConstKey = "afftdn";
        private const string ConstDescription = "Denoise audio samples using FFT";
        /// <summary>
        /// These are assigned only in the static constructor, and the instance constructor passes
        /// these same two arrays to the base for every instance.
        /// </summary>
        private static readonly InputPin[] ConstInputs;
        private static readonly OutputPin[] ConstOutputs;
        /// <summary>
        /// These three constants have the same values, in the same order, as the literals true,
        /// true, false given to the base constructor, which uses the literals rather than these
        /// names.
        /// </summary>
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        /// <summary>
        /// C# runs the static constructor before the first instance is built, so ConstInputs,
        /// ConstOutputs and OptionDefinitions are already filled when they reach the base. No
        /// option is set here.
        /// </summary>
        public afftdn()
            : base("afftdn", "Denoise audio samples using FFT", ConstInputs, ConstOutputs, true, true, false, OptionDefinitions)
        {
        }

        /// <summary>
        /// This property has no setter and is assigned once at the end of the static constructor.
        /// Thirty definitions are added to it, a long-named and a short-named one for each of the
        /// fifteen options.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }

        /// <summary>
        /// Its definition allows 0.01 to 97 with default 12; the property adds no range check of
        /// its own and only forwards to the Float indexer.
        /// </summary>
        [Description("Set the noise reduction")]
        [DefaultValue(12)]
        public float? noise_reduction
        {
            get => base.Options.Float["noise_reduction"];
            set => base.Options.Float["noise_reduction"] = value;
        }

        /// <summary>
        /// This is the short alias of noise_reduction, with the same range and default, but it is
        /// stored under its own key "nr". Neither property's getter or setter touches the other's
        /// key.
        /// </summary>
        [Description("Set the noise reduction")]
        [DefaultValue(12)]
        public float? nr
        {
            get => base.Options.Float["nr"];
            set => base.Options.Float["nr"] = value;
        }

        /// <summary>
        /// Its definition allows -80 to -20 with default -50.
        /// </summary>
        [Description("Set the noise floor")]
        [DefaultValue(-50)]
        public float? noise_floor
        {
            get => base.Options.Float["noise_floor"];
            set => base.Options.Float["noise_floor"] = value;
        }

        [Description("Set the noise floor")]
        [DefaultValue(-50)]
        public float? nf
        {
            get => base.Options.Float["nf"];
            set => base.Options.Float["nf"] = value;
        }

        /// <summary>
        /// Its definition allows 0 to 3 with default 0, which is white.
        /// </summary>
        [Description("Set the noise type")]
        [DefaultValue(0)]
        public noise_typeEnum? noise_type
        {
            // The stored int? is cast straight to the enum, so null stays null and any stored int
            // becomes an enum value without an exception, even one outside 0 to 3.
            get => (noise_typeEnum?)base.Options.Int["noise_type"];
            set => base.Options.Int["noise_type"] = (int?)value;
        }

        /// <summary>
        /// ntEnum is a separate type from noise_typeEnum with the same numbers, so a value moves
        /// between nt and noise_type only by casting through int.
        /// </summary>
        [Description("Set the noise type")]
        [DefaultValue(0)]
        public ntEnum? nt
        {
            get => (ntEnum?)base.Options.Int["nt"];
            set => base.Options.Int["nt"] = (int?)value;
        }

        /// <summary>
        /// Unlike the other options, this has no DefaultValue attribute; its definition gives null
        /// as the default.
        /// </summary>
        [Description("Set the custom bands noise")]
        public string band_noise
        {
            get => base.Options.String["band_noise"];
            set => base.Options.String["band_noise"] = value;
        }

        [Description("Set the custom bands noise")]
        public string bn
        {
            get => base.Options.String["bn"];
            set => base.Options.String["bn"] = value;
        }

        /// <summary>
        /// Its definition uses the same -80 to -20 range as noise_floor, but the default is -38.
        /// </summary>
        [Description("Set the residual floor")]
        [DefaultValue(-38)]
        public float? residual_floor
        {
            get => base.Options.Float["residual_floor"];
            set => base.Options.Float["residual_floor"] = value;
        }

        [Description("Set the residual floor")]
        [DefaultValue(-38)]
        public float? rf
        {
            get => base.Options.Float["rf"];
            set => base.Options.Float["rf"] = value;
        }

        /// <summary>
        /// Both track_noise and tn are defined with default false and the text "False".
        /// </summary>
        [Description("Track noise")]
        [DefaultValue(false)]
        public bool? track_noise
        {
            get => base.Options.Bool["track_noise"];
            set => base.Options.Bool["track_noise"] = value;
        }

        [Description("Track noise")]
        [DefaultValue(false)]
        public bool? tn
        {
            get => base.Options.Bool["tn"];
            set => base.Options.Bool["tn"] = value;
        }

        /// <summary>
        /// This property is defined the same way as track_noise, with default false, under the key
        /// "track_residual".
        /// </summary>
        [Description("Track residual")]
        [DefaultValue(false)]
        public bool? track_residual
        {
            get => base.Options.Bool["track_residual"];
            set => base.Options.Bool["track_residual"] = value;
        }

        [Description("Track residual")]
        [DefaultValue(false)]
        public bool? tr
        {
            get => base.Options.Bool["tr"];
            set => base.Options.Bool["tr"] = value;
        }

        /// <summary>
        /// Its definition allows 0 to 2 with default 1, which is output.
        /// </summary>
        [Description("Set output mode")]
        [DefaultValue(1)]
        public output_modeEnum? output_mode
        {
            // For example, setting output_modeEnum.o stores the int 1. Reading it back gives a
            // value equal to output_modeEnum.output, because both names share 1.
            get => (output_modeEnum?)base.Options.Int["output_mode"];
            set => base.Options.Int["output_mode"] = (int?)value;
        }

        [Description("Set output mode")]
        [DefaultValue(1)]
        public omEnum? om
        {
            get => (omEnum?)base.Options.Int["om"];
            set => base.Options.Int["om"] = (int?)value;
        }

        /// <summary>
        /// Its definition allows 0.0 to 1.0 with default 0.5.
        /// </summary>
        [Description("Set adaptivity factor")]
        [DefaultValue(0.5)]
        public float? adaptivity
        {
            get => base.Options.Float["adaptivity"];
            set => base.Options.Float["adaptivity"] = value;
        }

        [Description("Set adaptivity factor")]
        [DefaultValue(0.5)]
        public float? ad
        {
            get => base.Options.Float["ad"];
            set => base.Options.Float["ad"] = value;
        }

        /// <summary>
        /// Its definition allows -2 to 2 with default 1, so negative offsets are accepted.
        /// </summary>
        [Description("Set noise floor offset factor")]
        [DefaultValue(1)]
        public float? floor_offset
        {
            get => base.Options.Float["floor_offset"];
            set => base.Options.Float["floor_offset"] = value;
        }

        [Description("Set noise floor offset factor")]
        [DefaultValue(1)]
        public float? fo
        {
            get => base.Options.Float["fo"];
            set => base.Options.Float["fo"] = value;
        }

        /// <summary>
        /// Its definition allows 0 to 3 with default 1, which is min. Unlike the other enum
        /// options, its value list has no one-letter names.
        /// </summary>
        [Description("Set the noise floor link")]
        [DefaultValue(1)]
        public noise_linkEnum? noise_link
        {
            get => (noise_linkEnum?)base.Options.Int["noise_link"];
            set => base.Options.Int["noise_link"] = (int?)value;
        }

        [Description("Set the noise floor link")]
        [DefaultValue(1)]
        public nlEnum? nl
        {
            get => (nlEnum?)base.Options.Int["nl"];
            set => base.Options.Int["nl"] = (int?)value;
        }

        /// <summary>
        /// Its definition allows 0.2 to 5.0 with default 1.25.
        /// </summary>
        [Description("Set band multiplier")]
        [DefaultValue(1.25)]
        public float? band_multiplier
        {
            get => base.Options.Float["band_multiplier"];
            set => base.Options.Float["band_multiplier"] = value;
        }

        [Description("Set band multiplier")]
        [DefaultValue(1.25)]
        public float? bm
        {
            get => base.Options.Float["bm"];
            set => base.Options.Float["bm"] = value;
        }

        /// <summary>
        /// Its definition allows 0 to 2 with default 0, which is none. start and begin both store
        /// 1, and stop and end both store 2.
        /// </summary>
        [Description("Set sample noise mode")]
        [DefaultValue(0)]
        public sample_noiseEnum? sample_noise
        {
            get => (sample_noiseEnum?)base.Options.Int["sample_noise"];
            set => base.Options.Int["sample_noise"] = (int?)value;
        }

        [Description("Set sample noise mode")]
        [DefaultValue(0)]
        public snEnum? sn
        {
            get => (snEnum?)base.Options.Int["sn"];
            set => base.Options.Int["sn"] = (int?)value;
        }

        /// <summary>
        /// This is the only plain integer option; its definition allows 0 to 50 with default 0.
        /// </summary>
        [Description("Set gain smooth radius")]
        [DefaultValue(0)]
        public int? gain_smooth
        {
            get => base.Options.Int["gain_smooth"];
            set => base.Options.Int["gain_smooth"] = value;
        }

        [Description("Set gain smooth radius")]
        [DefaultValue(0)]
        public int? gs
        {
            get => base.Options.Int["gs"];
            set => base.Options.Int["gs"] = value;
        }

        /// <summary>
        /// OptionDefinitions is assigned only after every Add has run, so the property never
        /// exposes a partly built collection.
        /// </summary>
        static afftdn()
        {
            // Both pins are named "default" at index 0, and each lists only the planar float
            // sample format.
            ConstInputs = new InputPin[] { new AudioInputPin("default", 0, new SampleFormats[] { SampleFormats.FLTP }) };
            ConstOutputs = new OutputPin[] { new AudioOutputPin("default", 0, new SampleFormats[] { SampleFormats.FLTP }) };
            // The collection is built in a local variable and published to OptionDefinitions at
            // the end.
            OptionDefCollection optionDefinitions = new OptionDefCollection();
            // Each float definition gives the name, help text, default and flags, followed by two
            // numbers that bound the option. Here the default 12 lies between 0.01 and 97.
            optionDefinitions.Add(new OptionDefFloat("noise_reduction", "set the noise reduction", 12, ConstFlags1, 0.01, 97));
            optionDefinitions.Add(new OptionDefFloat("nr", "set the noise reduction", 12, ConstFlags1, 0.01, 97));
            optionDefinitions.Add(new OptionDefFloat("noise_floor", "set the noise floor", -50, ConstFlags1, -80, -20));
            optionDefinitions.Add(new OptionDefFloat("nf", "set the noise floor", -50, ConstFlags1, -80, -20));
            // Each number is listed twice, under a full name and a one-letter name, so both
            // "vinyl" and "v" map to 1. The 0 and 3 after the flags bound the numbers.
            optionDefinitions.Add(new OptionDefEnum("noise_type", "set the noise type", 0, ConstFlags1, 0, 3, null, new EnumValueCollection
            {
                {
                    0,
                    "white",
                    "white noise",
                    ConstFlags1
                },
                {
                    0,
                    "w",
                    "white noise",
                    ConstFlags1
                },
                {
                    1,
                    "vinyl",
                    "vinyl noise",
                    ConstFlags1
                },
                {
                    1,
                    "v",
                    "vinyl noise",
                    ConstFlags1
                },
                {
                    2,
                    "shellac",
                    "shellac noise",
                    ConstFlags1
                },
                {
                    2,
                    "s",
                    "shellac noise",
                    ConstFlags1
                },
                {
                    3,
                    "custom",
                    "custom noise",
                    ConstFlags1
                },
                {
                    3,
                    "c",
                    "custom noise",
                    ConstFlags1
                }
            }));
            // This repeats the noise_type value list for the alias; if the two lists differed, the
            // long and short names would accept different words.
            optionDefinitions.Add(new OptionDefEnum("nt", "set the noise type", 0, ConstFlags1, 0, 3, null, new EnumValueCollection
            {
                {
                    0,
                    "white",
                    "white noise",
                    ConstFlags1
                },
                {
                    0,
                    "w",
                    "white noise",
                    ConstFlags1
                },
                {
                    1,
                    "vinyl",
                    "vinyl noise",
                    ConstFlags1
                },
                {
                    1,
                    "v",
                    "vinyl noise",
                    ConstFlags1
                },
                {
                    2,
                    "shellac",
                    "shellac noise",
                    ConstFlags1
                },
                {
                    2,
                    "s",
                    "shellac noise",
                    ConstFlags1
                },
                {
                    3,
                    "custom",
                    "custom noise",
                    ConstFlags1
                },
                {
                    3,
                    "c",
                    "custom noise",
                    ConstFlags1
                }
            }));
            // The string definition has a null default and no bounds.
            optionDefinitions.Add(new OptionDefString("band_noise", "set the custom bands noise", null, ConstFlags1));
            optionDefinitions.Add(new OptionDefString("bn", "set the custom bands noise", null, ConstFlags1));
            // This definition must stay in step with the DefaultValue attribute on residual_floor,
            // which also says -38.
            optionDefinitions.Add(new OptionDefFloat("residual_floor", "set the residual floor", -38, ConstFlags1, -80, -20));
            optionDefinitions.Add(new OptionDefFloat("rf", "set the residual floor", -38, ConstFlags1, -80, -20));
            // Bool definitions take the default both as a value and as the text "False".
            optionDefinitions.Add(new OptionDefBool("track_noise", "track noise", false, "False", ConstFlags1));
            optionDefinitions.Add(new OptionDefBool("tn", "track noise", false, "False", ConstFlags1));
            optionDefinitions.Add(new OptionDefBool("track_residual", "track residual", false, "False", ConstFlags1));
            optionDefinitions.Add(new OptionDefBool("tr", "track residual", false, "False", ConstFlags1));
            // Each of the three numbers has a full name and a one-letter name, for example 2 is
            // both "noise" and "n".
            optionDefinitions.Add(new OptionDefEnum("output_mode", "set output mode", 1, ConstFlags1, 0, 2, null, new EnumValueCollection
            {
                {
                    0,
                    "input",
                    "input",
                    ConstFlags1
                },
                {
                    0,
                    "i",
                    "input",
                    ConstFlags1
                },
                {
                    1,
                    "output",
                    "output",
                    ConstFlags1
                },
                {
                    1,
                    "o",
                    "output",
                    ConstFlags1
                },
                {
                    2,
                    "noise",
                    "noise",
                    ConstFlags1
                },
                {
                    2,
                    "n",
                    "noise",
                    ConstFlags1
                }
            }));
            // This repeats the output_mode value list for the om alias, with the same default 1.
            optionDefinitions.Add(new OptionDefEnum("om", "set output mode", 1, ConstFlags1, 0, 2, null, new EnumValueCollection
            {
                {
                    0,
                    "input",
                    "input",
                    ConstFlags1
                },
                {
                    0,
                    "i",
                    "input",
                    ConstFlags1
                },
                {
                    1,
                    "output",
                    "output",
                    ConstFlags1
                },
                {
                    1,
                    "o",
                    "output",
                    ConstFlags1
                },
                {
                    2,
                    "noise",
                    "noise",
                    ConstFlags1
                },
                {
                    2,
                    "n",
                    "noise",
                    ConstFlags1
                }
            }));
            // Adaptivity is bounded from 0.0 to 1.0 around its default of 0.5.
            optionDefinitions.Add(new OptionDefFloat("adaptivity", "set adaptivity factor", 0.5, ConstFlags1, 0.0, 1.0));
            optionDefinitions.Add(new OptionDefFloat("ad", "set adaptivity factor", 0.5, ConstFlags1, 0.0, 1.0));
            // The floor offset range, -2 to 2, includes its default of 1.
            optionDefinitions.Add(new OptionDefFloat("floor_offset", "set noise floor offset factor", 1, ConstFlags1, -2, 2));
            optionDefinitions.Add(new OptionDefFloat("fo", "set noise floor offset factor", 1, ConstFlags1, -2, 2));
            // This list has one name per number, 0 none through 3 average, with no short forms.
            optionDefinitions.Add(new OptionDefEnum("noise_link", "set the noise floor link", 1, ConstFlags1, 0, 3, null, new EnumValueCollection
            {
                {
                    0,
                    "none",
                    "none",
                    ConstFlags1
                },
                {
                    1,
                    "min",
                    "min",
                    ConstFlags1
                },
                {
                    2,
                    "max",
                    "max",
                    ConstFlags1
                },
                {
                    3,
                    "average",
                    "average",
                    ConstFlags1
                }
            }));
            // This repeats the noise_link value list for the nl alias.
            optionDefinitions.Add(new OptionDefEnum("nl", "set the noise floor link", 1, ConstFlags1, 0, 3, null, new EnumValueCollection
            {
                {
                    0,
                    "none",
                    "none",
                    ConstFlags1
                },
                {
                    1,
                    "min",
                    "min",
                    ConstFlags1
                },
                {
                    2,
                    "max",
                    "max",
                    ConstFlags1
                },
                {
                    3,
                    "average",
                    "average",
                    ConstFlags1
                }
            }));
            // The band multiplier default of 1.25 lies inside its 0.2 to 5.0 range.
            optionDefinitions.Add(new OptionDefFloat("band_multiplier", "set band multiplier", 1.25, ConstFlags1, 0.2, 5.0));
            optionDefinitions.Add(new OptionDefFloat("bm", "set band multiplier", 1.25, ConstFlags1, 0.2, 5.0));
            // Five entries cover three numbers: "begin" shares 1 with "start", "end" shares 2 with
            // "stop", and "none" stands alone.
            optionDefinitions.Add(new OptionDefEnum("sample_noise", "set sample noise mode", 0, ConstFlags1, 0, 2, null, new EnumValueCollection
            {
                {
                    0,
                    "none",
                    "none",
                    ConstFlags1
                },
                {
                    1,
                    "start",
                    "start",
                    ConstFlags1
                },
                {
                    1,
                    "begin",
                    "start",
                    ConstFlags1
                },
                {
                    2,
                    "stop",
                    "stop",
                    ConstFlags1
                },
                {
                    2,
                    "end",
                    "stop",
                    ConstFlags1
                }
            }));
            // This repeats the sample_noise value list for the sn alias.
            optionDefinitions.Add(new OptionDefEnum("sn", "set sample noise mode", 0, ConstFlags1, 0, 2, null, new EnumValueCollection
            {
                {
                    0,
                    "none",
                    "none",
                    ConstFlags1
                },
                {
                    1,
                    "start",
                    "start",
                    ConstFlags1
                },
                {
                    1,
                    "begin",
                    "start",
                    ConstFlags1
                },
                {
                    2,
                    "stop",
                    "stop",
                    ConstFlags1
                },
                {
                    2,
                    "end",
                    "stop",
                    ConstFlags1
                }
            }));
            // The integer definition follows the same argument pattern as the float ones, here
            // default 0 within 0 to 50.
            optionDefinitions.Add(new OptionDefInt("gain_smooth", "set gain smooth radius", 0, ConstFlags1, 0, 50));
            optionDefinitions.Add(new OptionDefInt("gs", "set gain smooth radius", 0, ConstFlags1, 0, 50));
            // From this point the collection is visible through OptionDefinitions; the later
            // instance constructors read it here.
            OptionDefinitions = optionDefinitions;
        }

        /// <summary>
        /// The numbers must match the nl value list, because the nl property casts directly between
        /// this enum and the stored int.
        /// </summary>
        public enum nlEnum
        {
            [Description("None")]
            none = 0,
            [Description("Min")]
            min = 1,
            [Description("Max")]
            max = 2,
            [Description("Average")]
            average = 3
        }

        /// <summary>
        /// This enum has the same numbers as nlEnum but is a distinct type, used only by the
        /// noise_link property.
        /// </summary>
        public enum noise_linkEnum
        {
            [Description("None")]
            none = 0,
            [Description("Min")]
            min = 1,
            [Description("Max")]
            max = 2,
            [Description("Average")]
            average = 3
        }

        /// <summary>
        /// Each number has two names, so a value read from the store equals both; for example,
        /// white == w is true.
        /// </summary>
        public enum noise_typeEnum
        {
            [Description("White noise")]
            white = 0,
            /// <summary>
            /// Because w shares 0 with white, Enum.ToString on a stored 0 may return either name,
            /// so compare values rather than names.
            /// </summary>
            [Description("White noise")]
            w = 0,
            [Description("Vinyl noise")]
            vinyl = 1,
            [Description("Vinyl noise")]
            v = 1,
            [Description("Shellac noise")]
            shellac = 2,
            [Description("Shellac noise")]
            s = 2,
            [Description("Custom noise")]
            custom = 3,
            [Description("Custom noise")]
            c = 3
        }

        /// <summary>
        /// This mirrors noise_typeEnum for the nt property; casting between the two enums through
        /// int keeps the meaning.
        /// </summary>
        public enum ntEnum
        {
            [Description("White noise")]
            white = 0,
            [Description("White noise")]
            w = 0,
            [Description("Vinyl noise")]
            vinyl = 1,
            [Description("Vinyl noise")]
            v = 1,
            [Description("Shellac noise")]
            shellac = 2,
            [Description("Shellac noise")]
            s = 2,
            [Description("Custom noise")]
            custom = 3,
            [Description("Custom noise")]
            c = 3
        }

        /// <summary>
        /// Each of input, output and noise also has a one-letter name with the same number,
        /// matching the om value list.
        /// </summary>
        public enum omEnum
        {
            [Description("Input")]
            input = 0,
            [Description("Input")]
            i = 0,
            [Description("Output")]
            output = 1,
            [Description("Output")]
            o = 1,
            [Description("Noise")]
            noise = 2,
            [Description("Noise")]
            n = 2
        }

        /// <summary>
        /// This mirrors omEnum for the output_mode property, with default 1 meaning output.
        /// </summary>
        public enum output_modeEnum
        {
            [Description("Input")]
            input = 0,
            [Description("Input")]
            i = 0,
            [Description("Output")]
            output = 1,
            [Description("Output")]
            o = 1,
            [Description("Noise")]
            noise = 2,
            [Description("Noise")]
            n = 2
        }

        /// <summary>
        /// start and begin share 1, and stop and end share 2. As with the other paired names,
        /// ToString on a shared value may return either name.
        /// </summary>
        public enum sample_noiseEnum
        {
            [Description("None")]
            none = 0,
            [Description("Start")]
            start = 1,
            [Description("Start")]
            begin = 1,
            [Description("Stop")]
            stop = 2,
            [Description("Stop")]
            end = 2
        }

        /// <summary>
        /// This mirrors sample_noiseEnum for the sn property, and its numbers must match the sn
        /// value list.
        /// </summary>
        public enum snEnum
        {
            [Description("None")]
            none = 0,
            [Description("Start")]
            start = 1,
            [Description("Start")]
            begin = 1,
            [Description("Stop")]
            stop = 2,
            [Description("Stop")]
            end = 2
        }
    }
}
