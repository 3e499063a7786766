/*
 * Describes an audio filter that turns audio input into a single spectrum picture, and exposes its
 * settings as typed properties. The parameterless constructor passes these things to
 * AudioFilterBase: the fixed key and description, one audio input pin, one video output pin, the
 * threading, timeline and command flags, and the static OptionDefinitions. Each option property
 * reads and writes a typed slot in the inherited Options store. The slot's key is the property's
 * own name through nameof, so renaming a property changes the key it uses. Enum options are kept
 * as nullable ints and cast on the way in and out.
 */
namespace Emby.Ffmpeg.Lib.AudioFilters
{
    using System;
    using System.ComponentModel;
    using System.Drawing;

    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Filters;
    using Emby.Ffmpeg.Model.Features.Filters.Pins;
    using Emby.Ffmpeg.Model.Options;
    using Emby.Ffmpeg.Model.Options.Collections;

    // ReSharper disable CommentTypo
    /*
      The following enums are used so that casting to (int?) will produce an accurate
      value based on the enum's value.  Otherwise the enum count will be returned.
     */
    // ReSharper restore CommentTypo

    [Serializable]
    public sealed class showspectrumpic : AudioFilterBase
    {
        #region Constants

        private const AvOptionFlags ConstFlags1 = AvOptionFlags.FilteringParam | AvOptionFlags.VideoParam;

        /// <summary>
        /// The key matches the class name and is the first argument handed to the base constructor.
        /// </summary>
        private const string ConstKey = @"showspectrumpic";

        private const string ConstDescription = @"Convert input audio to a spectrum video output single picture";

        /// <summary>
        /// Exactly one audio pin at index 0 named default; the output array below produces video,
        /// which is what makes this an audio-to-video filter.
        /// </summary>
        private static readonly InputPin[] ConstInputs = new[]
        {
            new InputPin(
                0,
                AvMediaType.Audio,
                @"default")
        };

        private static readonly OutputPin[] ConstOutputs = new[]
        {
            new OutputPin(
                0,
                AvMediaType.Video,
                @"default")
        };

        /// <summary>
        /// These three bools are passed by position to the base constructor after the pins, so
        /// swapping their order in that call would swap their meaning without any compile error.
        /// </summary>
        private const bool ConstSliceThreading = true;

        private const bool ConstTimeline = false;

        private const bool ConstCommands = false;

        #endregion
          
        // ReSharper disable ArrangeBraces_switch
        // ReSharper disable FunctionNeverReturns
        // ReSharper disable IdentifierTypo

        #region Constructors

        public showspectrumpic()
            : base(
                  ConstKey,
                  ConstDescription,
                  ConstInputs,
                  ConstOutputs,
                  ConstSliceThreading,
                  ConstTimeline,
                  ConstCommands,
                  OptionDefinitions
            )
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// One collection shared by all instances, handed to the base constructor on every
        /// construction.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }

        #endregion

        #region Enums
        // ReSharper restore IdentifierTypo
        // ReSharper enable FunctionNeverReturns
        // ReSharper restore ArrangeBraces_switch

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
        /// Each of these enums relies on implicit numbering from 0 in declaration order, so
        /// inserting a member in the middle would shift every later stored int.
        /// </summary>
        public enum fscaleEnum
        {
            [Description("Linear")]
            lin,
            [Description("Logarithmic")]
            log
        }

        public enum modeEnum
        {
            [Description("Combined mode")]
            combined,
            [Description("Separate mode")]
            separate
        }

        public enum orientationEnum
        {
            [Description("The vertical value")]
            vertical,
            [Description("The horizontal value")]
            horizontal
        }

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
            _4thrt,
            [Description("5th root")]
            _5thrt
        }

        /// <summary>
        /// Members carry explicit values out of declaration order. bartlett is 4 although it is
        /// declared second. hann and hanning are both 1, so reading back 1 yields an enum value
        /// equal to both, and the two cannot be told apart.
        /// </summary>
        public enum win_funcEnum
        {
            [Description("Rectangular")]
            rect = 0,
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
            bohman = 19
        }

        #endregion
          
        #region "-Option-"

        [Description("Set video size")]
        [DefaultValue(null)]
        public Size? size
        {
            // Reads the ImageSize slot keyed "size"; s below uses the separate key "s", so the two
            // properties hold their values independently here.
            get => Options.ImageSize[nameof(size)];
            set => Options.ImageSize[nameof(size)] = value;
        }

        [Description("Set video size")]
        [DefaultValue(null)]
        public Size? s
        {
            get => Options.ImageSize[nameof(s)];
            set => Options.ImageSize[nameof(s)] = value;
        }


        /// <summary>
        /// DefaultValue 0 maps to combined, the first member.
        /// </summary>
        [Description("Set channel display mode")]
        [DefaultValue(0)]
        public modeEnum? mode
        {
            // A null slot casts to a null modeEnum, and an int outside 0..1 still casts without
            // error, giving an unnamed enum value.
            get => (modeEnum?)Options.Int[nameof(mode)];
            // Assigning null stores null, because casting a null enum to int? gives null.
            set => Options.Int[nameof(mode)] = (int?)value;
        }

        /// <summary>
        /// DefaultValue 1 maps to intensity, the second member after channel at 0.
        /// </summary>
        [Description("Set channel coloring")]
        [DefaultValue(1)]
        public colorEnum? color
        {
            get => (colorEnum?)Options.Int[nameof(color)];
            set => Options.Int[nameof(color)] = (int?)value;
        }

        /// <summary>
        /// DefaultValue 3 maps to log, counting lin 0, sqrt 1, cbrt 2, log 3.
        /// </summary>
        [Description("Set display scale")]
        [DefaultValue(3)]
        public scaleEnum? scale
        {
            get => (scaleEnum?)Options.Int[nameof(scale)];
            set => Options.Int[nameof(scale)] = (int?)value;
        }

        /// <summary>
        /// DefaultValue 0 maps to lin.
        /// </summary>
        [Description("Set frequency scale")]
        [DefaultValue(0)]
        public fscaleEnum? fscale
        {
            get => (fscaleEnum?)Options.Int[nameof(fscale)];
            set => Options.Int[nameof(fscale)] = (int?)value;
        }

        [Description(@"Color saturation multiplier")]
        [DefaultValue(1)]
        public float? saturation
        {
            // saturation, gain, rotation, drange, limit and opacity all share the Float slots,
            // each under its own name.
            get => Options.Float[nameof(saturation)];
            set => Options.Float[nameof(saturation)] = value;
        }

        /// <summary>
        /// DefaultValue 1 is the value shared by hann and hanning.
        /// </summary>
        [Description("Set window function")]
        [DefaultValue(1)]
        public win_funcEnum? win_func
        {
            get => (win_funcEnum?)Options.Int[nameof(win_func)];
            // The cast stores the explicit member value rather than its position, so bhann stores
            // 11 and bartlett stores 4.
            set => Options.Int[nameof(win_func)] = (int?)value;
        }

        [Description("Set orientation")]
        [DefaultValue(0)]
        public orientationEnum? orientation
        {
            // DefaultValue 0 maps to vertical.
            get => (orientationEnum?)Options.Int[nameof(orientation)];
            set => Options.Int[nameof(orientation)] = (int?)value;
        }

        [Description(@"Set scale gain")]
        [DefaultValue(1)]
        public float? gain
        {
            get => Options.Float[nameof(gain)];
            set => Options.Float[nameof(gain)] = value;
        }
  
        [Description("Draw legend")]
        [DefaultValue(true)]
        public bool? legend
        {
            // legend alone uses the Bool slots, and it is nullable so it can hold null like the
            // other options.
            get => Options.Bool[nameof(legend)];
            set => Options.Bool[nameof(legend)] = value;
        }
        
        [Description("Color rotation")]
        [DefaultValue(0)]
        public float? rotation
        {
            get => Options.Float[nameof(rotation)];
            set => Options.Float[nameof(rotation)] = value;
        }
        
        [Description(@"Start frequency")]
        [DefaultValue(0)]
        public int? start
        {
            // start and stop use the Int slots like the enum options, but they pass through
            // without any cast, so any int is stored as given.
            get => Options.Int[nameof(start)];
            set => Options.Int[nameof(start)] = value;
        }

        [Description(@"Stop frequency")]
        [DefaultValue(0)]
        public int? stop
        {
            get => Options.Int[nameof(stop)];
            set => Options.Int[nameof(stop)] = value;
        }

        [Description("Set dynamic range in dBFS")]
        [DefaultValue(120)]
        public float? drange
        {
            // drange defaults to 120, while limit below defaults to 0.
            get => Options.Float[nameof(drange)];
            set => Options.Float[nameof(drange)] = value;
        }

        [Description("Set upper limit in dBFS")]
        [DefaultValue(0)]
        public float? limit
        {
            get => Options.Float[nameof(limit)];
            set => Options.Float[nameof(limit)] = value;
        }

        [Description("Set opacity strength")]
        [DefaultValue(1)]
        public float? opacity
        {
            // opacity defaults to 1, the same default as saturation and gain.
            get => Options.Float[nameof(opacity)];
            set => Options.Float[nameof(opacity)] = value;
        }
        
        #endregion
    }
}
