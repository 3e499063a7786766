/*
 * Describes FFmpeg's stereotools audio filter to the library by handing a fixed key, description,
 * one double-sample input pin, one double-sample output pin, threading and timeline flags, and a
 * static table of option definitions to AudioFilterBase through the constructor. Each typed
 * property reads and writes one entry of the inherited Options store under the same key string its
 * definition uses. Doubles and booleans pass through unchanged. The three enum properties cast
 * between their nested enum and the stored integer. Property names keep the FFmpeg option names as
 * they stand.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    [Serializable]
    public sealed class stereotools : AudioFilterBase
    {
        /// <summary>
        /// Every option definition and every enum value below uses this one flag set, so changing
        /// it changes how all of them are classed.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.AudioParam | AvOptionFlags.Filtering;
        private const string ConstKey = "stereotools";
        private const string ConstDescription = "Apply various stereo tools";

        /// <summary>
        /// Input and output pins both accept only double samples, so the filter never changes the
        /// sample format between them.
        /// </summary>
        private static readonly InputPin[] ConstInputs =
        {
            new AudioInputPin("default", 0, new[]
            {
                SampleFormats.DBL
            })
        };

        /// <summary>
        /// This mirrors the input pin: one pin named "default" at index 0 that takes only double
        /// samples.
        /// </summary>
        private static readonly OutputPin[] ConstOutputs =
        {
            new AudioOutputPin("default", 0, new[]
            {
                SampleFormats.DBL
            })
        };

        /// <summary>
        /// Slice threading is declared off, so the base class is told that this filter does not
        /// split frames across threads.
        /// </summary>
        private const bool ConstSliceThreading = false;
        /// <summary>
        /// Timeline support is declared, but runtime commands are not, so option changes are not
        /// advertised as possible while the filter runs.
        /// </summary>
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        /// <summary>
        /// Every instance passes the same static definition collection to the base class.
        /// </summary>
        public stereotools() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading,
            ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// Each key here must equal the string its property uses below. Every DefaultValue
        /// attribute repeats the default given here, so change both together.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefDouble("level_in", "set level in", 1, ConstFlags1, 0.015625, 64),
            new OptionDefDouble("level_out", "set level out", 1, ConstFlags1, 0.015625, 64),
            new OptionDefDouble("balance_in", "set balance in", 0, ConstFlags1, -1, 1),
            new OptionDefDouble("balance_out", "set balance out", 0, ConstFlags1, -1, 1),
            new OptionDefBool("softclip", "enable softclip", false, "False", ConstFlags1),
            new OptionDefBool("mutel", "mute L", false, "False", ConstFlags1),
            new OptionDefBool("muter", "mute R", false, "False", ConstFlags1),
            new OptionDefBool("phasel", "phase L", false, "False", ConstFlags1),
            new OptionDefBool("phaser", "phase R", false, "False", ConstFlags1),
            new OptionDefEnum("mode", "set stereo mode", 0, ConstFlags1, 0, 10, null,
                new EnumValueCollection
                {
                    {0, "lr>lr", null, ConstFlags1},
                    {1, "lr>ms", null, ConstFlags1},
                    {2, "ms>lr", null, ConstFlags1},
                    {3, "lr>ll", null, ConstFlags1},
                    {4, "lr>rr", null, ConstFlags1},
                    {5, "lr>l+r", null, ConstFlags1},
                    {6, "lr>rl", null, ConstFlags1},
                    {7, "ms>ll", null, ConstFlags1},
                    {8, "ms>rr", null, ConstFlags1},
                    {9, "ms>rl", null, ConstFlags1},
                    {10, "lr>l-r", null, ConstFlags1}
                }),
            new OptionDefDouble("slev", "set side level", 1, ConstFlags1, 0.015625, 64),
            new OptionDefDouble("sbal", "set side balance", 0, ConstFlags1, -1, 1),
            new OptionDefDouble("mlev", "set middle level", 1, ConstFlags1, 0.015625, 64),
            new OptionDefDouble("mpan", "set middle pan", 0, ConstFlags1, -1, 1),
            new OptionDefDouble("base", "set stereo base", 0, ConstFlags1, -1, 1),
            new OptionDefDouble("delay", "set delay", 0, ConstFlags1, -20, 20),
            new OptionDefDouble("sclevel", "set S/C level", 1, ConstFlags1, 1, 100),
            new OptionDefDouble("phase", "set stereo phase", 0, ConstFlags1, 0, 360),
            new OptionDefEnum("bmode_in", "set balance in mode", 0, ConstFlags1, 0, 2, null,
                new EnumValueCollection
                {
                    {0, "balance", null, ConstFlags1},
                    {1, "amplitude", null, ConstFlags1},
                    {2, "power", null, ConstFlags1}
                }),
            new OptionDefEnum("bmode_out", "set balance out mode", 0, ConstFlags1, 0, 2, null,
                new EnumValueCollection
                {
                    {0, "balance", null, ConstFlags1},
                    {1, "amplitude", null, ConstFlags1},
                    {2, "power", null, ConstFlags1}
                })
        };

        #region AvOptions

        /// <summary>
        /// Allowed range is 0.015625 to 64, which is 1/64 to 64. That is symmetric on a ratio scale
        /// around the default of 1.
        /// </summary>
        [Description("Set level in")]
        [DefaultValue(1)]
        public double? level_in
        {
            // Reads the value stored under the "level_in" key. A typo in this string would address
            // a different entry from the definition.
            get => Options.Double["level_in"];
            set => Options.Double["level_in"] = value;
        }

        /// <summary>
        /// Same range and default as level_in: 0.015625 to 64, default 1.
        /// </summary>
        [Description("Set level out")]
        [DefaultValue(1)]
        public double? level_out
        {
            get => Options.Double["level_out"];
            set => Options.Double["level_out"] = value;
        }

        /// <summary>
        /// Range is -1 to 1, with the default 0 in the centre.
        /// </summary>
        [Description("Set balance in")]
        [DefaultValue(0)]
        public double? balance_in
        {
            get => Options.Double["balance_in"];
            set => Options.Double["balance_in"] = value;
        }

        /// <summary>
        /// Same -1 to 1 range and centred default as balance_in.
        /// </summary>
        [Description("Set balance out")]
        [DefaultValue(0)]
        public double? balance_out
        {
            get => Options.Double["balance_out"];
            set => Options.Double["balance_out"] = value;
        }

        /// <summary>
        /// The definition also passes the default as the text "False", alongside the bool false, so
        /// both forms must agree if the default changes.
        /// </summary>
        [Description("Enable softclip")]
        [DefaultValue(false)]
        public bool? softclip
        {
            get => Options.Bool["softclip"];
            set => Options.Bool["softclip"] = value;
        }

        /// <summary>
        /// Holds true, false or null. This property and muter are stored as independent keys, so
        /// both can be set at once.
        /// </summary>
        [Description("Mute L")]
        [DefaultValue(false)]
        public bool? mutel
        {
            get => Options.Bool["mutel"];
            set => Options.Bool["mutel"] = value;
        }

        [Description("Mute R")]
        [DefaultValue(false)]
        public bool? muter
        {
            get => Options.Bool["muter"];
            set => Options.Bool["muter"] = value;
        }

        /// <summary>
        /// Holds true, false or null. This property and phaser are stored separately, like the mute
        /// pair.
        /// </summary>
        [Description("Phase L")]
        [DefaultValue(false)]
        public bool? phasel
        {
            get => Options.Bool["phasel"];
            set => Options.Bool["phasel"] = value;
        }

        [Description("Phase R")]
        [DefaultValue(false)]
        public bool? phaser
        {
            get => Options.Bool["phaser"];
            set => Options.Bool["phaser"] = value;
        }

        [Description("Set stereo mode")]
        [DefaultValue(0)]
        public modeEnum? mode
        {
            // The cast maps the stored integer straight to the member with the same ordinal. No
            // range check happens here, so the enum and the option definition must stay in step.
            get => (modeEnum?)Options.Int["mode"];
            // Example: setting lr_ms stores 1, and setting null stores null because the nullable
            // cast carries null through.
            set => Options.Int["mode"] = (int?)value;
        }

        /// <summary>
        /// Range is 0.015625 to 64 with default 1, the same bounds as the level options.
        /// </summary>
        [Description("Set side level")]
        [DefaultValue(1)]
        public double? slev
        {
            get => Options.Double["slev"];
            set => Options.Double["slev"] = value;
        }

        /// <summary>
        /// Range is -1 to 1 with default 0.
        /// </summary>
        [Description("Set side balance")]
        [DefaultValue(0)]
        public double? sbal
        {
            get => Options.Double["sbal"];
            set => Options.Double["sbal"] = value;
        }

        /// <summary>
        /// Same 0.015625 to 64 range and default 1 as slev.
        /// </summary>
        [Description("Set middle level")]
        [DefaultValue(1)]
        public double? mlev
        {
            get => Options.Double["mlev"];
            set => Options.Double["mlev"] = value;
        }

        /// <summary>
        /// Range is -1 to 1 with default 0.
        /// </summary>
        [Description("Set middle pan")]
        [DefaultValue(0)]
        public double? mpan
        {
            get => Options.Double["mpan"];
            set => Options.Double["mpan"] = value;
        }

        /// <summary>
        /// The @ prefix is needed because base is a C# keyword. The stored key stays plain "base".
        /// </summary>
        [Description("Set stereo base")]
        [DefaultValue(0)]
        public double? @base
        {
            get => Options.Double["base"];
            set => Options.Double["base"] = value;
        }

        /// <summary>
        /// Accepts negative as well as positive values, from -20 to 20, with default 0.
        /// </summary>
        [Description("Set delay")]
        [DefaultValue(0)]
        public double? delay
        {
            get => Options.Double["delay"];
            set => Options.Double["delay"] = value;
        }

        /// <summary>
        /// Range is 1 to 100 and the default is 1, so the default sits at the lower bound and the
        /// value can only be raised.
        /// </summary>
        [Description("Set S/C level")]
        [DefaultValue(1)]
        public double? sclevel
        {
            get => Options.Double["sclevel"];
            set => Options.Double["sclevel"] = value;
        }

        /// <summary>
        /// Range is 0 to 360 with default 0.
        /// </summary>
        [Description("Set stereo phase")]
        [DefaultValue(0)]
        public double? phase
        {
            get => Options.Double["phase"];
            set => Options.Double["phase"] = value;
        }

        [Description("Set balance in mode")]
        [DefaultValue(0)]
        public bmode_inEnum? bmode_in
        {
            // Same ordinal cast as mode. Example: a stored 2 reads back as bmode_inEnum.power.
            get => (bmode_inEnum?)Options.Int["bmode_in"];
            set => Options.Int["bmode_in"] = (int?)value;
        }

        [Description("Set balance out mode")]
        [DefaultValue(0)]
        public bmode_outEnum? bmode_out
        {
            // Casts to bmode_outEnum rather than bmode_inEnum, so a value of one enum type cannot
            // be assigned to the other property without an explicit cast.
            get => (bmode_outEnum?)Options.Int["bmode_out"];
            set => Options.Int["bmode_out"] = (int?)value;
        }

        #endregion        

        #region Nested type: bmode_inEnum

        /// <summary>
        /// balance=0, amplitude=1, power=2, matching the "bmode_in" definition order. The same
        /// ordinal rule as modeEnum applies.
        /// </summary>
        public enum bmode_inEnum
        {
            /// <summary>
            /// Ordinal 0 is also the definition's default, so an unset-to-default bmode_in reads as
            /// balance.
            /// </summary>
            [Description("The balance value")]
            balance,

            [Description("The amplitude value")]
            amplitude,

            /// <summary>
            /// Ordinal 2 is the highest value the definition allows for this option.
            /// </summary>
            [Description("The power value")]
            power
        }

        #endregion

        #region Nested type: bmode_outEnum

        /// <summary>
        /// Holds the same values as bmode_inEnum but is a separate type. Keep it aligned with the
        /// "bmode_out" definition on its own.
        /// </summary>
        public enum bmode_outEnum
        {
            /// <summary>
            /// Ordinal 0, matching the "bmode_out" default of 0.
            /// </summary>
            [Description("The balance value")]
            balance,

            [Description("The amplitude value")]
            amplitude,

            /// <summary>
            /// Ordinal 2, the upper bound of the "bmode_out" definition.
            /// </summary>
            [Description("The power value")]
            power
        }

        #endregion

        #region Nested type: modeEnum

        /// <summary>
        /// Members convert to and from the stored integer by position, so the Nth member must match
        /// the Nth integer in the "mode" EnumValueCollection. Reordering, inserting or removing a
        /// member changes which FFmpeg mode a value selects.
        /// </summary>
        public enum modeEnum
        {
            /// <summary>
            /// Ordinal 0 is the definition's default mode.
            /// </summary>
            [Description("The lr>lr value")]
            lr_lr,

            /// <summary>
            /// Ordinal 1. The "&gt;" in the FFmpeg value name becomes an underscore here, while the
            /// Description keeps the original text.
            /// </summary>
            [Description("The lr>ms value")]
            lr_ms,

            [Description("The ms>lr value")]
            ms_lr,

            [Description("The lr>ll value")]
            lr_ll,

            [Description("The lr>rr value")]
            lr_rr,

            /// <summary>
            /// Both "&gt;" and "+" in "lr&gt;l+r" become underscores, giving lr_l_r at ordinal 5.
            /// </summary>
            [Description("The lr>l+r value")]
            lr_l_r,

            [Description("The lr>rl value")]
            lr_rl,

            /// <summary>
            /// Ordinal 7, which maps to "ms&gt;ll" in the definition.
            /// </summary>
            [Description("The ms>ll value")]
            ms_ll,

            [Description("The ms>rr value")]
            ms_rr,

            /// <summary>
            /// Ordinal 9, which maps to "ms&gt;rl" in the definition.
            /// </summary>
            [Description("The ms>rl value")]
            ms_rl
        }

        #endregion
    }
}
