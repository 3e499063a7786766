/*
 * Describes the 18-band superequalizer audio filter by passing its constants and the static
 * OptionDefinitions collection to the AudioFilterBase constructor. Each band option is a float
 * gain keyed "1b" through "18b" in ascending frequency order, defaulting to 1 with a range of 0 to
 * 20. The properties map readable names such as Band65HzGain onto those keys in the instance's
 * Options.Float store. As a result, the key strings, not the property names, tie each property to
 * its definition.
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
    ///<inheritdoc />
    [Serializable]
    public sealed class superequalizer : AudioFilterBase
    {
        #region Compile-Time Attributes

        /// <summary>
        /// Shared by all 18 band definitions; this is the same flag combination stereowiden uses.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.AudioParam | AvOptionFlags.Filtering;
        private const string ConstKey = "superequalizer";
        private const string ConstDescription = "Apply 18 band equalization filter";
        /// <summary>
        /// Both pins accept only FLTP, planar 32-bit float with each channel in its own buffer,
        /// unlike the interleaved FLT taken by stereowiden.
        /// </summary>
        private static readonly InputPin[] ConstInputs =
        {
            new AudioInputPin("default", 0, new[] {SampleFormats.FLTP})
        };
        private static readonly OutputPin[] ConstOutputs =
        {
            new AudioOutputPin("default", 0, new[] {SampleFormats.FLTP})
        };
        private const bool ConstSliceThreading = false;
        /// <summary>
        /// Slice threading, timeline and commands are all off here, whereas stereowiden turns
        /// timeline on.
        /// </summary>
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        #endregion

        #region Construction

        /// <inheritdoc />
        public superequalizer() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions) { }

        #endregion

        #region Option Definitions

        /// <summary>
        /// Global storage container for all option definitions.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            //Name = "1b"
            new OptionDefFloat("1b", "set 65Hz band gain", 1f, ConstFlags1, 0f, 20),
            //Name = "2b"
            new OptionDefFloat("2b", "set 92Hz band gain", 1f, ConstFlags1, 0f, 20),
            //Name = "3b"
            new OptionDefFloat("3b", "set 131Hz band gain", 1f, ConstFlags1, 0f, 20),
            //Name = "4b"
            new OptionDefFloat("4b", "set 185Hz band gain", 1f, ConstFlags1, 0f, 20),
            //Name = "5b"
            new OptionDefFloat("5b", "set 262Hz band gain", 1f, ConstFlags1, 0f, 20),
            //Name = "6b"
            new OptionDefFloat("6b", "set 370Hz band gain", 1f, ConstFlags1, 0f, 20),
            //Name = "7b"
            new OptionDefFloat("7b", "set 523Hz band gain", 1f, ConstFlags1, 0f, 20),
            //Name = "8b"
            new OptionDefFloat("8b", "set 740Hz band gain", 1f, ConstFlags1, 0f, 20),
            //Name = "9b"
            new OptionDefFloat("9b", "set 1047Hz band gain", 1f, ConstFlags1, 0f, 20),
            //Name = "10b"
            new OptionDefFloat("10b", "set 1480Hz band gain", 1f, ConstFlags1, 0f, 20),
            //Name = "11b"
            new OptionDefFloat("11b", "set 2093Hz band gain", 1f, ConstFlags1, 0f, 20),
            //Name = "12b"
            new OptionDefFloat("12b", "set 2960Hz band gain", 1f, ConstFlags1, 0f, 20),
            //Name = "13b"
            new OptionDefFloat("13b", "set 4186Hz band gain", 1f, ConstFlags1, 0f, 20),
            //Name = "14b"
            new OptionDefFloat("14b", "set 5920Hz band gain", 1f, ConstFlags1, 0f, 20),
            //Name = "15b"
            new OptionDefFloat("15b", "set 8372Hz band gain", 1f, ConstFlags1, 0f, 20),
            //Name = "16b"
            new OptionDefFloat("16b", "set 11840Hz band gain", 1f, ConstFlags1, 0f, 20),
            //Name = "17b"
            new OptionDefFloat("17b", "set 16744Hz band gain", 1f, ConstFlags1, 0f, 20),
            //Name = "18b"
            new OptionDefFloat("18b", "set 20000Hz band gain", 1f, ConstFlags1, 0f, 20)
        };

        #endregion

        #region Declared Options

        /// <summary>
        /// Set 65Hz band gain
        /// </summary>
        [Description("Set 65Hz band gain")]
        [DefaultValue(1)]
        public float? Band65HzGain
        {
             // A C# identifier cannot begin with a digit, so nameof cannot yield "1b"; the key is
             // written out by hand and must match the definition's name exactly, or this property
             // would stop referring to the 65 Hz definition. DefaultValue(1) mirrors that
             // definition's default of 1.
             get => Options.Float["1b"];
            set => Options.Float["1b"]=value;
        }
        /// <summary>
        /// Set 92Hz band gain
        /// </summary>
        [Description("Set 92Hz band gain")]
        [DefaultValue(1)]
        public float? Band92HzGain
        {
             // The number in a key is the band's position in the definition list, not its
             // frequency: "2b" is the 92 Hz band.
             get => Options.Float["2b"];
            set => Options.Float["2b"]=value;
        }
        /// <summary>
        /// Set 131Hz band gain
        /// </summary>
        [Description("Set 131Hz band gain")]
        [DefaultValue(1)]
        public float? Band131HzGain
        {
             get => Options.Float["3b"];
            set => Options.Float["3b"]=value;
        }
        /// <summary>
        /// Set 185Hz band gain
        /// </summary>
        [Description("Set 185Hz band gain")]
        [DefaultValue(1)]
        public float? Band185HzGain
        {
             // Band frequencies rise by about a factor of √2 per step, a half-octave spacing: 65 ×
             // 1.414 ≈ 92, 92 × 1.414 ≈ 130, 131 × 1.414 ≈ 185.
             get => Options.Float["4b"];
            set => Options.Float["4b"]=value;
        }
        /// <summary>
        /// Set 262Hz band gain
        /// </summary>
        [Description("Set 262Hz band gain")]
        [DefaultValue(1)]
        public float? Band262HzGain
        {
             get => Options.Float["5b"];
            set => Options.Float["5b"]=value;
        }
        /// <summary>
        /// Set 370Hz band gain
        /// </summary>
        [Description("Set 370Hz band gain")]
        [DefaultValue(1)]
        public float? Band370HzGain
        {
             get => Options.Float["6b"];
            set => Options.Float["6b"]=value;
        }
        /// <summary>
        /// Set 523Hz band gain
        /// </summary>
        [Description("Set 523Hz band gain")]
        [DefaultValue(1)]
        public float? Band523HzGain
        {
             // Two bands up doubles the frequency, so 523 Hz here becomes 1047 Hz at "9b".
             get => Options.Float["7b"];
            set => Options.Float["7b"]=value;
        }
        /// <summary>
        /// Set 740Hz band gain
        /// </summary>
        [Description("Set 740Hz band gain")]
        [DefaultValue(1)]
        public float? Band740HzGain
        {
             get => Options.Float["8b"];
            set => Options.Float["8b"]=value;
        }
        /// <summary>
        /// Set 1047Hz band gain
        /// </summary>
        [Description("Set 1047Hz band gain")]
        [DefaultValue(1)]
        public float? Band1047HzGain
        {
             get => Options.Float["9b"];
            set => Options.Float["9b"]=value;
        }
        /// <summary>
        /// Set 1480Hz band gain
        /// </summary>
        [Description("Set 1480Hz band gain")]
        [DefaultValue(1)]
        public float? Band1480HzGain
        {
             // From "10b" onward the keys have three characters, and lookup is by the whole
             // string, so "10b" and "1b" name different entries.
             get => Options.Float["10b"];
            set => Options.Float["10b"]=value;
        }
        /// <summary>
        /// Set 2093Hz band gain
        /// </summary>
        [Description("Set 2093Hz band gain")]
        [DefaultValue(1)]
        public float? Band2093HzGain
        {
             get => Options.Float["11b"];
            set => Options.Float["11b"]=value;
        }
        /// <summary>
        /// Set 2960Hz band gain
        /// </summary>
        [Description("Set 2960Hz band gain")]
        [DefaultValue(1)]
        public float? Band2960HzGain
        {
             // Each getter and setter pair uses the same literal, so a typo in only one of them
             // would make reads and writes address different keys.
             get => Options.Float["12b"];
            set => Options.Float["12b"]=value;
        }
        /// <summary>
        /// Set 4186Hz band gain
        /// </summary>
        [Description("Set 4186Hz band gain")]
        [DefaultValue(1)]
        public float? Band4186HzGain
        {
             get => Options.Float["13b"];
            set => Options.Float["13b"]=value;
        }
        /// <summary>
        /// Set 5920Hz band gain
        /// </summary>
        [Description("Set 5920Hz band gain")]
        [DefaultValue(1)]
        public float? Band5920HzGain
        {
             get => Options.Float["14b"];
            set => Options.Float["14b"]=value;
        }
        /// <summary>
        /// Set 8372Hz band gain
        /// </summary>
        [Description("Set 8372Hz band gain")]
        [DefaultValue(1)]
        public float? Band8372HzGain
        {
             // 8372 Hz is exactly double the 4186 Hz of "13b", two bands earlier.
             get => Options.Float["15b"];
            set => Options.Float["15b"]=value;
        }
        /// <summary>
        /// Set 11840Hz band gain
        /// </summary>
        [Description("Set 11840Hz band gain")]
        [DefaultValue(1)]
        public float? Band11840HzGain
        {
             // Likewise 11840 Hz is exactly twice the 5920 Hz of "14b".
             get => Options.Float["16b"];
            set => Options.Float["16b"]=value;
        }
        /// <summary>
        /// Set 16744Hz band gain
        /// </summary>
        [Description("Set 16744Hz band gain")]
        [DefaultValue(1)]
        public float? Band16744HzGain
        {
             // 16744 Hz doubles the 8372 Hz of "15b", keeping the pattern through the 17th band.
             get => Options.Float["17b"];
            set => Options.Float["17b"]=value;
        }
        /// <summary>
        /// Set 20000Hz band gain
        /// </summary>
        [Description("Set 20000Hz band gain")]
        [DefaultValue(1)]
        public float? Band20000HzGain
        {
             // The last band is named 20000 Hz rather than following the doubling pattern, which
             // would put it at 11840 × 2 = 23680 Hz. Like every band, it keeps the 0 to 20 range
             // and the default of 1.
             get => Options.Float["18b"];
            set => Options.Float["18b"]=value;
        }

        #endregion
    }
}
