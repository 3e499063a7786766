using Emby.Ffmpeg.Model.Enums;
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
    /// The aspectralstats Filter (Show frequency domain statistics about audio frames).
    /// <para>this filter supports slice threading and post initialization</para>
    /// </summary> 
    [Serializable]
    public sealed class aspectralstats
        : AudioFilterBase
    {
        /// <summary>
        /// The win_func enum.
        /// </summary>
        public enum win_funcEnum
        {
            /// <summary>
            /// Rectangular
            /// </summary>
            [Description("Rectangular")]
            rect = 0, 
            /// <summary>
            /// Bartlett
            /// </summary>
            [Description("Bartlett")]
            bartlett = 4, 
            /// <summary>
            /// Hann
            /// </summary>
            [Description("Hann")]
            hann = 1, 
            /// <summary>
            /// Hanning
            /// </summary>
            [Description("Hanning")]
            hanning = 1, 
            /// <summary>
            /// Hamming
            /// </summary>
            [Description("Hamming")]
            hamming = 2, 
            /// <summary>
            /// Blackman
            /// </summary>
            [Description("Blackman")]
            blackman = 3, 
            /// <summary>
            /// Welch
            /// </summary>
            [Description("Welch")]
            welch = 5, 
            /// <summary>
            /// Flat-top
            /// </summary>
            [Description("Flat-top")]
            flattop = 6, 
            /// <summary>
            /// Blackman-Harris
            /// </summary>
            [Description("Blackman-Harris")]
            bharris = 7, 
            /// <summary>
            /// Blackman-Nuttall
            /// </summary>
            [Description("Blackman-Nuttall")]
            bnuttall = 8, 
            /// <summary>
            /// Bartlett-Hann
            /// </summary>
            [Description("Bartlett-Hann")]
            bhann = 11, 
            /// <summary>
            /// Sine
            /// </summary>
            [Description("Sine")]
            sine = 9, 
            /// <summary>
            /// Nuttall
            /// </summary>
            [Description("Nuttall")]
            nuttall = 10, 
            /// <summary>
            /// Lanczos
            /// </summary>
            [Description("Lanczos")]
            lanczos = 12, 
            /// <summary>
            /// Gauss
            /// </summary>
            [Description("Gauss")]
            gauss = 13, 
            /// <summary>
            /// Tukey
            /// </summary>
            [Description("Tukey")]
            tukey = 14, 
            /// <summary>
            /// Dolph-Chebyshev
            /// </summary>
            [Description("Dolph-Chebyshev")]
            dolph = 15, 
            /// <summary>
            /// Cauchy
            /// </summary>
            [Description("Cauchy")]
            cauchy = 16, 
            /// <summary>
            /// Parzen
            /// </summary>
            [Description("Parzen")]
            parzen = 17, 
            /// <summary>
            /// Poisson
            /// </summary>
            [Description("Poisson")]
            poisson = 18, 
            /// <summary>
            /// Bohman
            /// </summary>
            [Description("Bohman")]
            bohman = 19, 
        } 
        // are private
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.AudioParam | AvOptionFlags.Filtering;
        /// <summary>
        /// Key passed to the base class. It is the same string as the filter's name in FFmpeg.
        /// </summary>
        private const string ConstKey = "aspectralstats";
        private const string ConstDescription = "Show frequency domain statistics about audio frames";
        /// <summary>
        /// Input and output both accept only Flt samples. Audio in any other sample format has to
        /// be converted before it reaches this filter, and frames leave in the same format they
        /// arrived in.
        /// </summary>
        private static readonly InputPin[] ConstInputs = { new AudioInputPin("default", 0,new []{SampleFormats.FLT}) };
        private static readonly OutputPin[] ConstOutputs = { new AudioOutputPin("default", 0,new []{SampleFormats.FLT}) };
        /// <summary>
        /// Slice threading is declared, while timeline support and runtime commands below are not.
        /// All three switches go to the base class unchanged.
        /// </summary>
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="aspectralstats"/> class.
        /// </summary>
        public aspectralstats()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// Gets the option definitions.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
            {
                  new OptionDefInt( "win_size","set the window size",2048,ConstFlags1,32,65536)
                , new OptionDefEnum( "win_func","set window function",1,ConstFlags1,0,19,null,new EnumValueCollection{
                    {0,"rect","Rectangular",ConstFlags1},
                    {4,"bartlett","Bartlett",ConstFlags1},
                    {1,"hann","Hann",ConstFlags1},
                    {1,"hanning","Hanning",ConstFlags1},
                    {2,"hamming","Hamming",ConstFlags1},
                    {3,"blackman","Blackman",ConstFlags1},
                    {5,"welch","Welch",ConstFlags1},
                    {6,"flattop","Flat-top",ConstFlags1},
                    {7,"bharris","Blackman-Harris",ConstFlags1},
                    {8,"bnuttall","Blackman-Nuttall",ConstFlags1},
                    {11,"bhann","Bartlett-Hann",ConstFlags1},
                    {9,"sine","Sine",ConstFlags1},
                    {10,"nuttall","Nuttall",ConstFlags1},
                    {12,"lanczos","Lanczos",ConstFlags1},
                    {13,"gauss","Gauss",ConstFlags1},
                    {14,"tukey","Tukey",ConstFlags1},
                    {15,"dolph","Dolph-Chebyshev",ConstFlags1},
                    {16,"cauchy","Cauchy",ConstFlags1},
                    {17,"parzen","Parzen",ConstFlags1},
                    {18,"poisson","Poisson",ConstFlags1},
                    {19,"bohman","Bohman",ConstFlags1}})
                , new OptionDefFloat( "overlap","set window overlap",0.5000,ConstFlags1,0.0000,1.0000)
        };

        #region Option Properties

        /// <summary>
        /// Gets or sets the value of win_size.
        /// <para>set the window size</para>
        /// </summary>
        [Description("Set the window size")]
        [DefaultValue(2048)]
        public int? win_size
        {
            // Accepted range is 32 to 65536, default 2048. With the default overlap of 0.5, read
            // as a fraction of the window, consecutive 2048-sample windows share 1024 samples.
            get => Options.Int["win_size"];
            set => Options.Int["win_size"] = value;
        }

        /// <summary>
        /// Gets or sets the value of win_func.
        /// <para>set window function</para>
        /// </summary>
        [Description("Set window function")]
        [DefaultValue(1)]
        public win_funcEnum? win_func
        {
            // This is a plain cast from int. Because hann and hanning share the value 1, a value
            // set as hanning reads back equal to hann. A number outside the enum still casts
            // without error, and a null from the store stays null.
            get => (win_funcEnum?)Options.Int["win_func"];
            // The enum number is written through unchanged. The win_funcEnum values must therefore
            // keep matching the numbers in the win_func choice list, which runs from 0 to 19 with
            // a default of 1.
            set => Options.Int["win_func"] = (int?)value;
        }

        /// <summary>
        /// Gets or sets the value of overlap.
        /// <para>set window overlap</para>
        /// </summary>
        [Description("Set window overlap")]
        [DefaultValue(0.5)]
        public float? overlap
        {
            // Held as float, range 0 to 1, default 0.5. The DefaultValue attribute carries the
            // same 0.5 as a double.
            get => Options.Float["overlap"];
            set => Options.Float["overlap"] = value;
        }

        #endregion
    }
}
