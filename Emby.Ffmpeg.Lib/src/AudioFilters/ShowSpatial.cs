/*
 * Describes the showspatial filter to the rest of the library as data: a key and description, one
 * audio input pin, one video output pin, three capability switches and a static table of option
 * definitions, all passed to the AudioFilterBase constructor. The typed properties read and write
 * values in the inherited Options store. Each property uses the same key string as its entry in
 * OptionDefinitions, so the property name, the option name and the key must be kept in step by
 * hand. win_funcEnum supplies the integers stored for win_func, and its Description texts repeat
 * the value labels used in the option table. No audio is processed here; the class only describes
 * the filter and holds its settings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

// ReSharper disable InconsistentNaming
// ReSharper disable RedundantDefaultMemberInitializer
// ReSharper disable UnusedMember.Global

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    /// <summary>
    /// Convert input audio to a spatial video output
    /// </summary>
    /// <inheritdoc cref="AudioFilterBase" />
    [Serializable]
    public sealed class showspatial : AudioFilterBase
    {
        /// <summary>
        /// Every option entry and every win_func value entry in OptionDefinitions uses this one
        /// flag combination, so changing it reclassifies all five options and all twenty-one window
        /// values at once.
        /// </summary>
        private const AvOptionFlags ConstFlags1 =  AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        /// <summary>
        /// Passed first to the base constructor as the filter's key; the class name spells the same
        /// word, so renaming one without the other leaves them out of step.
        /// </summary>
        private const string ConstKey = "showspatial";
        private const string ConstDescription = "Convert input audio to a spatial video output";
        /// <summary>
        /// Single input at index 0 whose format list holds only planar float samples (FLTP).
        /// Because the field is static, the same array is passed to the base constructor for every
        /// instance.
        /// </summary>
        private static readonly InputPin[]    ConstInputs    = { new AudioInputPin(id: "default", index: 0, AudioInputPin.CreateFormats(SampleFormats.FLTP)) };
        /// <summary>
        /// Single output at index 0, limited to the planar GBRP colour format, so an audio-in
        /// filter declares a video-out pin here.
        /// </summary>
        private static readonly OutputPin[]   ConstOutputs   = { new VideoOutputPin (id: "default", index: 0, VideoOutputPin.CreateFormats (ColorFormats.GBRP)) };
        /// <summary>
        /// These three booleans go to the base constructor by position, after the pins and in this
        /// order. All three share type bool, so swapping arguments in that call would compile but
        /// swap the capabilities.
        /// </summary>
        private const bool               ConstSliceThreading = true;
        private const bool               ConstTimeline       = false;
        /// <summary>
        /// Like the other two switches, this is read only by the constructor call; changing it
        /// alters what the base class is told about every instance.
        /// </summary>
        private const bool               ConstCommands       = false;
        
        /// <inheritdoc />
        public showspatial() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading , ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <inheritdoc />
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
              {
                  new OptionDefImageSize (name: "size", description: "set video size",                                                           defaultValue: null                       ,                            flags: ConstFlags1                         ),
                  new OptionDefImageSize (name: "s",    description: "set video size",                                                           defaultValue: null                       ,                            flags: ConstFlags1                         ),
                  new OptionDefInt       (name: "win_size",    description: "set window size",                   defaultValue: 4096,              flags: ConstFlags1, min: 1024, max: 65536                              ),
                  new OptionDefEnum      (name: "win_func",    description: "set window function",               defaultValue: (int)win_funcEnum.hann, flags: ConstFlags1,       min:   (int)win_funcEnum.rect             , max: (int)win_funcEnum.bohman, values: new EnumValueCollection
                                                                                                                                                                                                                                      {
                                                                                                                                                                                                                                          { (int)win_funcEnum.rect     , nameof(win_funcEnum.rect)     , "Rectangular"      , ConstFlags1 },
                                                                                                                                                                                                                                          { (int)win_funcEnum.bartlett , nameof(win_funcEnum.bartlett) , "Bartlett"         , ConstFlags1 },
                                                                                                                                                                                                                                          { (int)win_funcEnum.hann     , nameof(win_funcEnum.hann)     , "Hann"             , ConstFlags1 },
                                                                                                                                                                                                                                          { (int)win_funcEnum.hanning  , nameof(win_funcEnum.hanning)  , "Hanning"          , ConstFlags1 },
                                                                                                                                                                                                                                          { (int)win_funcEnum.hamming  , nameof(win_funcEnum.hamming)  , "Hamming"          , ConstFlags1 },
                                                                                                                                                                                                                                          { (int)win_funcEnum.blackman , nameof(win_funcEnum.blackman) , "Blackman"         , ConstFlags1 },
                                                                                                                                                                                                                                          { (int)win_funcEnum.welch    , nameof(win_funcEnum.welch)    , "Welch"            , ConstFlags1 },
                                                                                                                                                                                                                                          { (int)win_funcEnum.flattop  , nameof(win_funcEnum.flattop)  , "Flat-top"         , ConstFlags1 },
                                                                                                                                                                                                                                          { (int)win_funcEnum.bharris  , nameof(win_funcEnum.bharris)  , "Blackman-Harris"  , ConstFlags1 },
                                                                                                                                                                                                                                          { (int)win_funcEnum.bnuttall , nameof(win_funcEnum.bnuttall) , "Blackman-Nuttall" , ConstFlags1 },
                                                                                                                                                                                                                                          { (int)win_funcEnum.bhann    , nameof(win_funcEnum.bhann)    , "Bartlett-Hann"    , ConstFlags1 },
                                                                                                                                                                                                                                          { (int)win_funcEnum.sine     , nameof(win_funcEnum.sine)     , "Sine"             , ConstFlags1 },
                                                                                                                                                                                                                                          { (int)win_funcEnum.nuttall  , nameof(win_funcEnum.nuttall)  , "Nuttall"          , ConstFlags1 },
                                                                                                                                                                                                                                          { (int)win_funcEnum.lanczos  , nameof(win_funcEnum.lanczos)  , "Lanczos"          , ConstFlags1 },
                                                                                                                                                                                                                                          { (int)win_funcEnum.gauss    , nameof(win_funcEnum.gauss)    , "Gauss"            , ConstFlags1 },
                                                                                                                                                                                                                                          { (int)win_funcEnum.tukey    , nameof(win_funcEnum.tukey)    , "Tukey"            , ConstFlags1 },
                                                                                                                                                                                                                                          { (int)win_funcEnum.dolph    , nameof(win_funcEnum.dolph)    , "Dolph-Chebyshev"  , ConstFlags1 },
                                                                                                                                                                                                                                          { (int)win_funcEnum.cauchy   , nameof(win_funcEnum.cauchy)   , "Cauchy"           , ConstFlags1 },
                                                                                                                                                                                                                                          { (int)win_funcEnum.parzen   , nameof(win_funcEnum.parzen)   , "Parzen"           , ConstFlags1 },
                                                                                                                                                                                                                                          { (int)win_funcEnum.poisson  , nameof(win_funcEnum.poisson)  , "Poisson"          , ConstFlags1 },
                                                                                                                                                                                                                                          { (int)win_funcEnum.bohman   , nameof(win_funcEnum.bohman)   , "Bohman"           , ConstFlags1 },
                                                                                                                                                                     }),
                  new OptionDefFloat     (name: "overlap",     description: "set window overlap",               defaultValue: 0.5,               flags: ConstFlags1                         , min: 0     , max: 1            )
              };

        /// <summary>
        /// Base <see cref="System.Enum" /> for <see cref="win_func" />
        /// </summary>
        public enum win_funcEnum
        {
            /// <summary>
            /// rect = 0 is the lowest value and is named as the min for win_func in
            /// OptionDefinitions.
            /// </summary>
            [Description("Rectangular")]
            rect = 0,

            /// <summary>
            /// Bartlett is 4 even though it is declared second. What gets stored is the explicit
            /// number, never the declaration position, so reordering members is harmless but
            /// renumbering is not.
            /// </summary>
            [Description("Bartlett")]
            bartlett = 4,

            /// <summary>
            /// hann = 1 is the default in both places that state one: defaultValue in the option
            /// table and DefaultValue(1) on the win_func property.
            /// </summary>
            [Description("Hann")]
            hann = 1,

            /// <summary>
            /// hanning shares the value 1 with hann. Setting either name stores 1, so a value read
            /// back cannot show which of the two names was used. Both also appear as separate
            /// labelled entries in the option table.
            /// </summary>
            [Description("Hanning")]
            hanning = 1,

            /// <summary>
            /// Values 2 and 3 follow the first 1, with 4 (bartlett) declared above them.
            /// </summary>
            [Description("Hamming")]
            hamming = 2,

            [Description("Blackman")]
            blackman = 3,

            [Description("Welch")]
            welch = 5,

            /// <summary>
            /// Values 5 through 8 run in declaration order from welch to bnuttall.
            /// </summary>
            [Description("Flat-top")]
            flattop = 6,

            [Description("Blackman-Harris")]
            bharris = 7,

            [Description("Blackman-Nuttall")]
            bnuttall = 8,

            /// <summary>
            /// bhann is 11 but is declared before sine (9) and nuttall (10), so values 9 to 11 are
            /// out of declaration order.
            /// </summary>
            [Description("Bartlett-Hann")]
            bhann = 11,

            [Description("Sine")]
            sine = 9,

            [Description("Nuttall")]
            nuttall = 10,

            /// <summary>
            /// From lanczos (12) to bohman (19) the values rise by one per member.
            /// </summary>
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

            /// <summary>
            /// bohman = 19 is the highest value and is named as the max for win_func in
            /// OptionDefinitions. A window added above it would also need that max moved to stay
            /// inside the declared range.
            /// </summary>
            [Description("Bohman")]
            bohman = 19
        }

        /// <summary>
        /// Set video size
        /// <para> Required: <c>False</c> </para>
        /// </summary>
        [Description("Set video size")]
        [DefaultValue(null)]
        public Size? size
        {
            // Reads the image-size value stored under "size", the same name as the first
            // OptionDefImageSize entry. Its declared default is null, so null means no size was
            // set through the option.
            get => Options.ImageSize["size"];
            // Writes straight into the Options store under "size"; null is accepted and matches
            // the declared default.
            set => Options.ImageSize["size"] = value;
        }

        /// <summary>
        /// Set video size
        /// <para> Required: <c>False</c> </para>
        /// </summary>
        [Description("Set video size")]
        [DefaultValue(null)]
        public Size? s
        {
            // "s" has its own OptionDefImageSize entry and its own key, separate from "size", with
            // the same description and null default.
            get => Options.ImageSize["s"];
            // Writes only under the "s" key; this class does not copy the value into "size" or the
            // reverse.
            set => Options.ImageSize["s"] = value;
        }

        /// <summary>
        /// Set window size
        /// <para> Required: <c>False</c> </para>
        /// <para> Default: <c>4096</c> </para>
        /// </summary>
        [Description("Set window size")]
        [DefaultValue(4096)]
        public int? win_size
        {
            // Returns the integer stored under "win_size". The range 1024 to 65536 and the default
            // 4096 belong to the OptionDefInt entry; the property adds no check of its own.
            get => Options.Int["win_size"];
            // Assigns directly under "win_size"; any range enforcement lies with the option
            // definitions, not this setter.
            set => Options.Int["win_size"] = value;
        }

        /// <summary>
        /// Set window function
        /// <para> Required: <c>False</c> </para>
        /// <para> Default: <c>1</c> </para>
        /// </summary>
        [Description("Set window function")]
        [DefaultValue(1)]
        public win_funcEnum? win_func
        {
            // The enum is kept as an int under "win_func", and the nullable cast keeps null as
            // null. A stored 1 comes back as win_funcEnum value 1, which equals both hann and
            // hanning. The cast does not test that the integer is a declared member.
            get => (win_funcEnum?)Options.Int["win_func"];
            // Stores the enum's underlying integer, so hanning and hann both write 1 and bohman
            // writes 19.
            set => Options.Int["win_func"] = (int?)value;
        }

        /// <summary>
        /// Set window overlap
        /// <para> Required: <c>False</c> </para>
        /// <para> Range: <c>0</c> ~ <c>1</c> </para>
        /// <para> Default: <c>0.5</c> </para>
        /// </summary>
        [Description("Set window overlap")]
        [DefaultValue(0.5)]
        public float? overlap
        {
            // Reads the float stored under "overlap". The option table declares it as a float in
            // the range 0 to 1 with default 0.5, matching the summary above.
            get => Options.Float["overlap"];
            // Assigns under "overlap" without a local range test; the bounds of 0 and 1 are
            // declared only in the OptionDefFloat entry.
            set => Options.Float["overlap"] = value;
        }
    }
}
