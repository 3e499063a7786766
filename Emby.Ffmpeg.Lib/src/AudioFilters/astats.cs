using Emby.Ffmpeg.Common;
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
    /// The astats Filter (Show time domain statistics about audio frames).
    /// <para>this filter supports slice threading and post initialization</para>
    /// </summary> 
    [Serializable]
    public sealed class astats
        : AudioFilterBase
    {
        /// <summary>
        /// The measure_overall flags enum.
        /// </summary>
        [Flags]
        public enum measure_overallEnum
        {
            /// <summary>
            /// No flag is set
            /// </summary>
            [Description("No flag is set")]
            none = 0, 
            /// <summary>
            /// The all value
            /// </summary>
            [Description("The all value")]
            all = 1, 
            /// <summary>
            /// The DC_offset value
            /// </summary>
            [Description("The DC_offset value")]
            DC_offset = 2, 
            /// <summary>
            /// The Min_level value
            /// </summary>
            [Description("The Min_level value")]
            Min_level = 4, 
            /// <summary>
            /// The Max_level value
            /// </summary>
            [Description("The Max_level value")]
            Max_level = 8, 
            /// <summary>
            /// The Min_difference value
            /// </summary>
            [Description("The Min_difference value")]
            Min_difference = 16, 
            /// <summary>
            /// The Max_difference value
            /// </summary>
            [Description("The Max_difference value")]
            Max_difference = 32, 
            /// <summary>
            /// The Mean_difference value
            /// </summary>
            [Description("The Mean_difference value")]
            Mean_difference = 64, 
            /// <summary>
            /// The RMS_difference value
            /// </summary>
            [Description("The RMS_difference value")]
            RMS_difference = 128, 
            /// <summary>
            /// The Peak_level value
            /// </summary>
            [Description("The Peak_level value")]
            Peak_level = 256, 
            /// <summary>
            /// The RMS_level value
            /// </summary>
            [Description("The RMS_level value")]
            RMS_level = 512, 
            /// <summary>
            /// The RMS_peak value
            /// </summary>
            [Description("The RMS_peak value")]
            RMS_peak = 1024, 
            /// <summary>
            /// The RMS_trough value
            /// </summary>
            [Description("The RMS_trough value")]
            RMS_trough = 2048, 
            /// <summary>
            /// The Crest_factor value
            /// </summary>
            [Description("The Crest_factor value")]
            Crest_factor = 4096, 
            /// <summary>
            /// The Flat_factor value
            /// </summary>
            [Description("The Flat_factor value")]
            Flat_factor = 8192, 
            /// <summary>
            /// The Peak_count value
            /// </summary>
            [Description("The Peak_count value")]
            Peak_count = 16384, 
            /// <summary>
            /// The Bit_depth value
            /// </summary>
            [Description("The Bit_depth value")]
            Bit_depth = 32768, 
            /// <summary>
            /// The Dynamic_range value
            /// </summary>
            [Description("The Dynamic_range value")]
            Dynamic_range = 65536, 
            /// <summary>
            /// The Zero_crossings value
            /// </summary>
            [Description("The Zero_crossings value")]
            Zero_crossings = 131072, 
            /// <summary>
            /// The Zero_crossings_rate value
            /// </summary>
            [Description("The Zero_crossings_rate value")]
            Zero_crossings_rate = 262144, 
            /// <summary>
            /// The Noise_floor value
            /// </summary>
            [Description("The Noise_floor value")]
            Noise_floor = 524288, 
            /// <summary>
            /// The Noise_floor_count value
            /// </summary>
            [Description("The Noise_floor_count value")]
            Noise_floor_count = 1048576, 
            /// <summary>
            /// The Entropy value
            /// </summary>
            [Description("The Entropy value")]
            Entropy = 2097152, 
            /// <summary>
            /// The Number_of_samples value
            /// </summary>
            [Description("The Number_of_samples value")]
            Number_of_samples = 4194304, 
            /// <summary>
            /// The Number_of_NaNs value
            /// </summary>
            [Description("The Number_of_NaNs value")]
            Number_of_NaNs = 8388608, 
            /// <summary>
            /// The Number_of_Infs value
            /// </summary>
            [Description("The Number_of_Infs value")]
            Number_of_Infs = 16777216, 
            /// <summary>
            /// The Number_of_denormals value
            /// </summary>
            [Description("The Number_of_denormals value")]
            Number_of_denormals = 33554432, 
        } 
        /// <summary>
        /// The measure_perchannel flags enum.
        /// </summary>
        [Flags]
        public enum measure_perchannelEnum
        {
            /// <summary>
            /// No flag is set
            /// </summary>
            [Description("No flag is set")]
            none = 0, 
            /// <summary>
            /// The all value
            /// </summary>
            [Description("The all value")]
            all = 1, 
            /// <summary>
            /// The DC_offset value
            /// </summary>
            [Description("The DC_offset value")]
            DC_offset = 2, 
            /// <summary>
            /// The Min_level value
            /// </summary>
            [Description("The Min_level value")]
            Min_level = 4, 
            /// <summary>
            /// The Max_level value
            /// </summary>
            [Description("The Max_level value")]
            Max_level = 8, 
            /// <summary>
            /// The Min_difference value
            /// </summary>
            [Description("The Min_difference value")]
            Min_difference = 16, 
            /// <summary>
            /// The Max_difference value
            /// </summary>
            [Description("The Max_difference value")]
            Max_difference = 32, 
            /// <summary>
            /// The Mean_difference value
            /// </summary>
            [Description("The Mean_difference value")]
            Mean_difference = 64, 
            /// <summary>
            /// The RMS_difference value
            /// </summary>
            [Description("The RMS_difference value")]
            RMS_difference = 128, 
            /// <summary>
            /// The Peak_level value
            /// </summary>
            [Description("The Peak_level value")]
            Peak_level = 256, 
            /// <summary>
            /// The RMS_level value
            /// </summary>
            [Description("The RMS_level value")]
            RMS_level = 512, 
            /// <summary>
            /// The RMS_peak value
            /// </summary>
            [Description("The RMS_peak value")]
            RMS_peak = 1024, 
            /// <summary>
            /// The RMS_trough value
            /// </summary>
            [Description("The RMS_trough value")]
            RMS_trough = 2048, 
            /// <summary>
            /// The Crest_factor value
            /// </summary>
            [Description("The Crest_factor value")]
            Crest_factor = 4096, 
            /// <summary>
            /// The Flat_factor value
            /// </summary>
            [Description("The Flat_factor value")]
            Flat_factor = 8192, 
            /// <summary>
            /// The Peak_count value
            /// </summary>
            [Description("The Peak_count value")]
            Peak_count = 16384, 
            /// <summary>
            /// The Bit_depth value
            /// </summary>
            [Description("The Bit_depth value")]
            Bit_depth = 32768, 
            /// <summary>
            /// The Dynamic_range value
            /// </summary>
            [Description("The Dynamic_range value")]
            Dynamic_range = 65536, 
            /// <summary>
            /// The Zero_crossings value
            /// </summary>
            [Description("The Zero_crossings value")]
            Zero_crossings = 131072, 
            /// <summary>
            /// The Zero_crossings_rate value
            /// </summary>
            [Description("The Zero_crossings_rate value")]
            Zero_crossings_rate = 262144, 
            /// <summary>
            /// The Noise_floor value
            /// </summary>
            [Description("The Noise_floor value")]
            Noise_floor = 524288, 
            /// <summary>
            /// The Noise_floor_count value
            /// </summary>
            [Description("The Noise_floor_count value")]
            Noise_floor_count = 1048576, 
            /// <summary>
            /// The Entropy value
            /// </summary>
            [Description("The Entropy value")]
            Entropy = 2097152, 
            /// <summary>
            /// The Number_of_samples value
            /// </summary>
            [Description("The Number_of_samples value")]
            Number_of_samples = 4194304, 
            /// <summary>
            /// The Number_of_NaNs value
            /// </summary>
            [Description("The Number_of_NaNs value")]
            Number_of_NaNs = 8388608, 
            /// <summary>
            /// The Number_of_Infs value
            /// </summary>
            [Description("The Number_of_Infs value")]
            Number_of_Infs = 16777216, 
            /// <summary>
            /// The Number_of_denormals value
            /// </summary>
            [Description("The Number_of_denormals value")]
            Number_of_denormals = 33554432, 
        } 
        // are private
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Audio | AvOptionFlags.Filtering;
        /// <summary>
        /// Key passed to the base class. It is the same string as the filter's name in FFmpeg.
        /// </summary>
        private const string ConstKey = "astats";
        private const string ConstDescription = "Show time domain statistics about audio frames";
        /// <summary>
        /// Like aspectralstats, this filter takes and emits only Flt samples, so audio in other
        /// sample formats needs converting before it.
        /// </summary>
        private static readonly InputPin[] ConstInputs = { new AudioInputPin("default", 0,new []{SampleFormats.Flt}) };
        private static readonly OutputPin[] ConstOutputs = { new AudioOutputPin("default", 0,new []{SampleFormats.Flt}) };
        /// <summary>
        /// Slice threading is declared, while timeline support and runtime commands below are not.
        /// All three switches go to the base class unchanged.
        /// </summary>
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="astats"/> class.
        /// </summary>
        public astats()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// Gets the option definitions.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
            {
                  new OptionDefDouble( "length","set the window length",0.0500,ConstFlags1,0.0150,10.0000)
                , new OptionDefBool( "metadata","inject metadata in the filtergraph",false,ConstFlags1)
                , new OptionDefInt( "reset","Set the number of frames over which cumulative stats are calculated before being reset",0,ConstFlags1,0,Int32.MaxValue)
                , new OptionDefFlags( "measure_perchannel","Select the parameters which are measured per channel",ConstFlags1,null,new FlagOptionCollection{
                    {"none","No flag is set",0,ConstFlags1},
                    {"all","The all value",1,ConstFlags1},
                    {"DC_offset","The DC_offset value",1 << 1,ConstFlags1},
                    {"Min_level","The Min_level value",1 << 2,ConstFlags1},
                    {"Max_level","The Max_level value",1 << 3,ConstFlags1},
                    {"Min_difference","The Min_difference value",1 << 4,ConstFlags1},
                    {"Max_difference","The Max_difference value",1 << 5,ConstFlags1},
                    {"Mean_difference","The Mean_difference value",1 << 6,ConstFlags1},
                    {"RMS_difference","The RMS_difference value",1 << 7,ConstFlags1},
                    {"Peak_level","The Peak_level value",1 << 8,ConstFlags1},
                    {"RMS_level","The RMS_level value",1 << 9,ConstFlags1},
                    {"RMS_peak","The RMS_peak value",1 << 10,ConstFlags1},
                    {"RMS_trough","The RMS_trough value",1 << 11,ConstFlags1},
                    {"Crest_factor","The Crest_factor value",1 << 12,ConstFlags1},
                    {"Flat_factor","The Flat_factor value",1 << 13,ConstFlags1},
                    {"Peak_count","The Peak_count value",1 << 14,ConstFlags1},
                    {"Bit_depth","The Bit_depth value",1 << 15,ConstFlags1},
                    {"Dynamic_range","The Dynamic_range value",1 << 16,ConstFlags1},
                    {"Zero_crossings","The Zero_crossings value",1 << 17,ConstFlags1},
                    {"Zero_crossings_rate","The Zero_crossings_rate value",1 << 18,ConstFlags1},
                    {"Noise_floor","The Noise_floor value",1 << 19,ConstFlags1},
                    {"Noise_floor_count","The Noise_floor_count value",1 << 20,ConstFlags1},
                    {"Entropy","The Entropy value",1 << 21,ConstFlags1},
                    {"Number_of_samples","The Number_of_samples value",1 << 22,ConstFlags1},
                    {"Number_of_NaNs","The Number_of_NaNs value",1 << 23,ConstFlags1},
                    {"Number_of_Infs","The Number_of_Infs value",1 << 24,ConstFlags1},
                    {"Number_of_denormals","The Number_of_denormals value",1 << 25,ConstFlags1}})
                , new OptionDefFlags( "measure_overall","Select the parameters which are measured overall",ConstFlags1,null,new FlagOptionCollection{
                    {"none","No flag is set",0,ConstFlags1},
                    {"all","The all value",1,ConstFlags1},
                    {"DC_offset","The DC_offset value",1 << 1,ConstFlags1},
                    {"Min_level","The Min_level value",1 << 2,ConstFlags1},
                    {"Max_level","The Max_level value",1 << 3,ConstFlags1},
                    {"Min_difference","The Min_difference value",1 << 4,ConstFlags1},
                    {"Max_difference","The Max_difference value",1 << 5,ConstFlags1},
                    {"Mean_difference","The Mean_difference value",1 << 6,ConstFlags1},
                    {"RMS_difference","The RMS_difference value",1 << 7,ConstFlags1},
                    {"Peak_level","The Peak_level value",1 << 8,ConstFlags1},
                    {"RMS_level","The RMS_level value",1 << 9,ConstFlags1},
                    {"RMS_peak","The RMS_peak value",1 << 10,ConstFlags1},
                    {"RMS_trough","The RMS_trough value",1 << 11,ConstFlags1},
                    {"Crest_factor","The Crest_factor value",1 << 12,ConstFlags1},
                    {"Flat_factor","The Flat_factor value",1 << 13,ConstFlags1},
                    {"Peak_count","The Peak_count value",1 << 14,ConstFlags1},
                    {"Bit_depth","The Bit_depth value",1 << 15,ConstFlags1},
                    {"Dynamic_range","The Dynamic_range value",1 << 16,ConstFlags1},
                    {"Zero_crossings","The Zero_crossings value",1 << 17,ConstFlags1},
                    {"Zero_crossings_rate","The Zero_crossings_rate value",1 << 18,ConstFlags1},
                    {"Noise_floor","The Noise_floor value",1 << 19,ConstFlags1},
                    {"Noise_floor_count","The Noise_floor_count value",1 << 20,ConstFlags1},
                    {"Entropy","The Entropy value",1 << 21,ConstFlags1},
                    {"Number_of_samples","The Number_of_samples value",1 << 22,ConstFlags1},
                    {"Number_of_NaNs","The Number_of_NaNs value",1 << 23,ConstFlags1},
                    {"Number_of_Infs","The Number_of_Infs value",1 << 24,ConstFlags1},
                    {"Number_of_denormals","The Number_of_denormals value",1 << 25,ConstFlags1}})
        };

        #region Option Properties

        /// <summary>
        /// Gets or sets the value of length.
        /// <para>set the window length</para>
        /// </summary>
        [Description("Set the window length")]
        [DefaultValue(0.05)]
        public double? length
        {
            // Held as double, range 0.015 to 10, default 0.05.
            get => Options.Double["length"];
            set => Options.Double["length"] = value;
        }

        /// <summary>
        /// Gets or sets the value of metadata.
        /// <para>inject metadata in the filtergraph</para>
        /// </summary>
        [Description("Inject metadata in the filtergraph")]
        [DefaultValue(false)]
        public bool? metadata
        {
            // Off by default. Turning it on makes the filter inject its statistics into the
            // filtergraph as metadata.
            get => Options.Bool["metadata"];
            set => Options.Bool["metadata"] = value;
        }

        /// <summary>
        /// Gets or sets the value of reset.
        /// <para>Set the number of frames over which cumulative stats are calculated before being reset</para>
        /// </summary>
        [Description("Set the number of frames over which cumulative stats are calculated before being reset")]
        [DefaultValue(0)]
        public int? reset
        {
            // Counts frames before the cumulative statistics are reset. 0 is both the default and
            // the lowest accepted value, and the upper bound is Int32.MaxValue.
            get => Options.Int["reset"];
            set => Options.Int["reset"] = value;
        }

        /// <summary>
        /// Gets or sets the value of measure_perchannel flags.
        /// <para>Select the parameters which are measured per channel</para>
        /// </summary>
        [Description("Select the parameters which are measured per channel")]
        [DefaultValue(null)]
        public measure_perchannelEnum? measure_perchannel
        {
            // The flags are kept in the option store as a string and converted to and from this
            // enum on every access. The enum members should therefore stay equal to the
            // measure_perchannel list, name for name and value for value; for example, Peak_level
            // is 1 << 8 = 256. Since none is 0, HasFlag(none) is true for every value. The member
            // all is its own bit, 1, not the union of the others, so a value of all alone does not
            // test true for DC_offset or any other member.
            get => FlagsConverter.ParseAsFlags<measure_perchannelEnum>(Options.Flags["measure_perchannel"]);
            // Combined flags add their bits, so DC_offset | Peak_level is 2 + 256 = 258. The
            // highest member, Number_of_denormals, is 1 << 25 = 33554432, and even all members
            // together stay well inside int.
            set => Options.Flags["measure_perchannel"] = FlagsConverter.ToFlagsString(value);
        }

        /// <summary>
        /// Gets or sets the value of measure_overall flags.
        /// <para>Select the parameters which are measured overall</para>
        /// </summary>
        [Description("Select the parameters which are measured overall")]
        [DefaultValue(null)]
        public measure_overallEnum? measure_overall
        {
            // measure_overallEnum has the same members and values as measure_perchannelEnum but is
            // a separate type. A value of one needs an explicit cast before it can be assigned to
            // the other. Both enums and both flag lists have to be changed together to stay in
            // step.
            get => FlagsConverter.ParseAsFlags<measure_overallEnum>(Options.Flags["measure_overall"]);
            // Setting a combination here leaves measure_perchannel untouched, because the two
            // options are stored under separate keys. Like measure_perchannel, the value goes
            // through the string flag store rather than the integer one used by choice options.
            set => Options.Flags["measure_overall"] = FlagsConverter.ToFlagsString(value);
        }

        #endregion
    }
}
