/*
 * Models an audio filter that turns input audio into spectrum video, as a typed object over a
 * generic option store. The constructor hands the base class the filter key, description, pin
 * arrays, three capability switches and the shared static option definitions. Each property reads
 * and writes the inherited Options store through a typed indexer, keyed by the property's own name
 * via nameof, so renaming a property changes the key it stores under. Enum-typed properties keep
 * their value as a nullable int in the Int indexer and cast it back on read, so the nested enums
 * fix which integer each named choice becomes.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Indexers;
using System;
using System.ComponentModel;
using System.Drawing;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    [Serializable]
    public sealed class showspectrum
      : AudioFilterBase
    {
        #region Private Fields

        /// <summary>
        /// Bitwise OR of the VideoParam and Filtering flags, so this value carries both bits at
        /// once.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        /// <summary>
        /// Filter key passed first to the base constructor.
        /// </summary>
        private const string ConstKey = "showspectrum";
        private const string ConstDescription = "Convert input audio to a spectrum video output";
        /// <summary>
        /// Static readonly pin arrays with no initializer in this class, so every instance passes
        /// the same two array references to the base constructor.
        /// </summary>
        private static readonly InputPin[] ConstInputs;
        private static readonly OutputPin[] ConstOutputs;

        /// <summary>
        /// Slice threading is reported as supported, while timeline and runtime command support are
        /// reported as absent; all three go to the base constructor in this order.
        /// </summary>
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// Passes only class constants and the static OptionDefinitions, so every instance starts
        /// with the same key, pins, switches and option definitions, and callers then set options
        /// through the properties.
        /// </summary>
        public showspectrum()
          : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// Get-only static property shared by every instance and handed to each base constructor
        /// call.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }
        /// <summary>
        /// The attributes are metadata for tools and describe the option; the getter returns
        /// whatever the ImageSize indexer holds under the key "size".
        /// </summary>
        [Description("Set video size")]
        [DefaultValue(null)]
        public Size? size { get => Options.ImageSize[nameof(size)]; set => Options.ImageSize[nameof(size)] = value; }
        /// <summary>
        /// Reads and writes its own key, "s", through the same ImageSize indexer as size.
        /// </summary>
        [Description("Set video size")]
        [DefaultValue(null)]
        public Size? s { get => Options.ImageSize[nameof(s)]; set => Options.ImageSize[nameof(s)] = value; }
        /// <summary>
        /// Setter casts the enum to int? and getter casts back, so a null clears through as null,
        /// while any stored int outside the declared members comes back as an unnamed slideEnum
        /// value. Default 0 is replace.
        /// </summary>
        [Description("Set sliding mode")]
        [DefaultValue(0)]
        public slideEnum? slide { get => (slideEnum?)Options.Int[nameof(slide)]; set => Options.Int[nameof(slide)] = (int?)value; }
        [Description("Set channel display mode")]
        [DefaultValue(0)]
        public modeEnum? mode { get => (modeEnum?)Options.Int[nameof(mode)]; set => Options.Int[nameof(mode)] = (int?)value; }
        [Description("Set channel coloring")]
        [DefaultValue(0)]
        public colorEnum? color { get => (colorEnum?)Options.Int[nameof(color)]; set => Options.Int[nameof(color)] = (int?)value; }
        /// <summary>
        /// Default 1 is sqrt, the second scaleEnum member.
        /// </summary>
        [Description("Set display scale")]
        [DefaultValue(1)]
        public scaleEnum? scale { get => (scaleEnum?)Options.Int[nameof(scale)]; set => Options.Int[nameof(scale)] = (int?)value; }
        [Description("Set frequency scale")]
        [DefaultValue(0)]
        public fscaleEnum? fscale { get => (fscaleEnum?)Options.Int[nameof(fscale)]; set => Options.Int[nameof(fscale)] = (int?)value; }
        [Description("Color saturation multiplier")]
        [DefaultValue(1)]
        public float? saturation { get => Options.Float[nameof(saturation)]; set => Options.Float[nameof(saturation)] = value; }
        /// <summary>
        /// Default 1 matches both hann and hanning, which share the value 1.
        /// </summary>
        [Description("Set window function")]
        [DefaultValue(1)]
        public win_funcEnum? win_func { get => (win_funcEnum?)Options.Int[nameof(win_func)]; set => Options.Int[nameof(win_func)] = (int?)value; }
        [Description("Set orientation")]
        [DefaultValue(0)]
        public orientationEnum? orientation { get => (orientationEnum?)Options.Int[nameof(orientation)]; set => Options.Int[nameof(orientation)] = (int?)value; }
        /// <summary>
        /// Stored through the Float indexer as a nullable float; no range is enforced here.
        /// </summary>
        [Description("Set window overlap")]
        [DefaultValue(0)]
        public float? overlap { get => Options.Float[nameof(overlap)]; set => Options.Float[nameof(overlap)] = value; }
        [Description("Set scale gain")]
        [DefaultValue(1)]
        public float? gain { get => Options.Float[nameof(gain)]; set => Options.Float[nameof(gain)] = value; }
        [Description("Set data mode")]
        [DefaultValue(0)]
        public dataEnum? data { get => (dataEnum?)Options.Int[nameof(data)]; set => Options.Int[nameof(data)] = (int?)value; }
        [Description("Color rotation")]
        [DefaultValue(0)]
        public float? rotation { get => Options.Float[nameof(rotation)]; set => Options.Float[nameof(rotation)] = value; }
        /// <summary>
        /// start and stop are plain ints in the Int indexer, not enums, so they are stored without
        /// any cast.
        /// </summary>
        [Description("Start frequency")]
        [DefaultValue(0)]
        public int? start { get => Options.Int[nameof(start)]; set => Options.Int[nameof(start)] = value; }
        [Description("Stop frequency")]
        [DefaultValue(0)]
        public int? stop { get => Options.Int[nameof(stop)]; set => Options.Int[nameof(stop)] = value; }
        /// <summary>
        /// Kept as a string, not a number, so a rate is passed on exactly as the caller writes it.
        /// </summary>
        [Description("Set video rate")]
        [DefaultValue(null)]
        public string fps { get => Options.String[nameof(fps)]; set => Options.String[nameof(fps)] = value; }
        /// <summary>
        /// Nullable bool, so three states are possible: true, false, or null when unset.
        /// </summary>
        [Description("Draw legend")]
        [DefaultValue(false)]
        public bool? legend { get => Options.Bool[nameof(legend)]; set => Options.Bool[nameof(legend)] = value; }
        /// <summary>
        /// Default 120 is a dBFS span; limit below sets the upper end in dBFS, default 0.
        /// </summary>
        [Description("Set dynamic range in dBFS")]
        [DefaultValue(120)]
        public float? drange { get => Options.Float[nameof(drange)]; set => Options.Float[nameof(drange)] = value; }
        [Description("Set upper limit in dBFS")]
        [DefaultValue(0)]
        public float? limit { get => Options.Float[nameof(limit)]; set => Options.Float[nameof(limit)] = value; }
        [Description("Set opacity strength")]
        [DefaultValue(1)]
        public float? opacity { get => Options.Float[nameof(opacity)]; set => Options.Float[nameof(opacity)] = value; }

        #endregion Public Properties

        #region Public Enumerations

        /// <summary>
        /// Members take implicit values 0 to 4 in declaration order, so replace is 0 and lreplace
        /// is 4; inserting or reordering members changes the stored integers.
        /// </summary>
        public enum slideEnum
        {
            [Description("Replace old columns with new")]
            replace,
            [Description("Scroll from right to left")]
            scroll,
            [Description("Return full frames")]
            fullframe,
            [Description("Scroll from left to right")]
            rscroll,
            [Description("Replace from right to left")]
            lreplace
        }

        public enum modeEnum
        {
            [Description("Combined mode")]
            combined,
            [Description("Separate mode")]
            separate
        }

        public enum colorEnum
        {
            [Description("Separate color for each channel")]
            channel,
            [Description("Intensity based coloring")]
            intensity,
            [Description("Rainbow based coloring")]
            rainbow,
            [Description("Moreland based coloring")]
            moreland,
            [Description("Nebulae based coloring")]
            nebulae,
            [Description("Fire based coloring")]
            fire,
            [Description("Fiery based coloring")]
            fiery,
            [Description("Fruit based coloring")]
            fruit,
            [Description("Cool based coloring")]
            cool,
            [Description("Magma based coloring")]
            magma,
            [Description("Green based coloring")]
            green,
            [Description("Viridis based coloring")]
            viridis,
            [Description("Plasma based coloring")]
            plasma,
            [Description("Cividis based coloring")]
            cividis,
            [Description("Terrain based coloring")]
            terrain
        }

        /// <summary>
        /// Implicit values run lin 0 through FifthRoot 5.
        /// </summary>
        public enum scaleEnum
        {
            [Description("Linear")]
            lin,
            [Description("Square root")]
            sqrt,
            [Description("Cubic root")]
            cbrt,
            [Description("Logarithmic")]
            log,
            [Description("4th root")]
            FourthRoot,
            [Description("5th root")]
            FifthRoot
        }

        /// <summary>
        /// lin is 0 and log is 1; the trailing comma adds no member.
        /// </summary>
        public enum fscaleEnum
        {
            [Description("Linear")]
            lin,
            [Description("Logarithmic")]
            log,
        }

        /// <summary>
        /// Values are explicit here except rect, which as the first member gets 0. bartlett is
        /// declared out of numeric order at 4, so declaration order does not match value order.
        /// Because hann and hanning are both 1, a stored 1 cannot be told apart after reading back,
        /// and converting it to a name may give either one.
        /// </summary>
        public enum win_funcEnum
        {
            [Description("Rectangular")]
            rect,
            [Description("Bartlett")]
            bartlett = 4,
            [Description("Hann")]
            hann = 1,
            [Description("Hanning")]
            hanning = 1,
            [Description("Hamming")]
            hamming = 2,
            [Description("Blackman")]
            blackman = 3,
            [Description("Welch")]
            welch = 5,
            [Description("Flat-top")]
            flattop = 6,
            [Description("Blackman-Harris")]
            bharris = 7,
            [Description("Blackman-Nuttall")]
            bnuttall = 8,
            /// <summary>
            /// bhann is 11 and sits before sine 9 and nuttall 10, so again the list is not in value
            /// order.
            /// </summary>
            [Description("Bartlett-Hann")]
            bhann = 11,
            [Description("Sine")]
            sine = 9,
            [Description("Nuttall")]
            nuttall = 10,
            [Description("Lanczos")]
            lanczos = 12,
            [Description("Gauss")]
            gauss = 13,
            [Description("Tukey")]
            tukey = 14,
            [Description("Dolph-Chebyshev")]
            dolph = 15,
            [Description("Cauchy")]
            cauchy = 16,
            [Description("Parzen")]
            parzen = 17,
            [Description("Poisson")]
            poisson = 18,
            [Description("Bohman")]
            bohman = 19,
        }

        /// <summary>
        /// vertical is 0 and horizontal is 1, matching the orientation default of 0.
        /// </summary>
        public enum orientationEnum
        {
            [Description("The vertical value")]
            vertical,
            [Description("The horizontal value")]
            horizontal
        }

        /// <summary>
        /// Implicit values magnitude 0, phase 1, uphase 2; the data default of 0 is magnitude.
        /// </summary>
        public enum dataEnum
        {
            [Description("The magnitude value")]
            magnitude,
            [Description("The phase value")]
            phase,
            [Description("The uphase value")]
            uphase
        }

        #endregion Public Enumerations
    }
}
