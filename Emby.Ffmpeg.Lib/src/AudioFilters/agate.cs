/*
 * Wraps the ffmpeg "agate" audio gate filter as a typed object. It has one input pin and one
 * output pin, both limited to double samples, and it supports the timeline but not slice threading
 * or commands. Each public property reads or writes a named entry in the Options store inherited
 * from the base class, using the Double or Int table as the option requires, and enum properties
 * are cast to and from int. The static constructor builds the shared option definitions once, and
 * every instance then hands that same collection to the base constructor.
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
    #region Classes
    
    [Serializable]
    public sealed class agate : AudioFilterBase
    {
        #region Constants

        // Flags
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.AudioParam | AvOptionFlags.Filtering;

        // Properties
        private const string ConstKey = "agate";
        private const string ConstDescription = "Audio gate";

        // Pins
        private static readonly InputPin[] ConstInputs =
        {
            new AudioInputPin("default",0, new SampleFormats[]{SampleFormats.DBL})
        };

        /// <summary>
        /// The output mirrors the input, so samples leave the filter in the same DBL format they
        /// arrived in.
        /// </summary>
        private static readonly OutputPin[] ConstOutputs =
        {
            new AudioOutputPin("default",0, new SampleFormats[]{SampleFormats.DBL})
        };



        /// <summary>
        /// These three flags go to the base constructor in the order slice threading, timeline,
        /// commands, so the argument order there must be kept.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        #endregion

        #region Constructors

        /// <summary>
        /// OptionDefinitions is static and is set by the static constructor. That constructor runs
        /// before any instance constructor, so the collection is already built when it is passed
        /// here.
        /// </summary>
        public agate() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        #endregion

        #region Static Properties

        /// <summary>
        /// Option Definitions for this filter
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }

        #endregion

        #region Properties

        /// <summary>
        /// Set input level
        /// double
        /// | default = 1 | min = 0.015625 | max = 64 |
        /// </summary>
        [Description("Set input level"), DefaultValue(1)]
        public double? level_in
        {
            // The string key must match the name registered in the static constructor. The
            // property name happens to match it here, but that is not true for every property.
            get => Options.Double["level_in"];
            set => Options.Double["level_in"] = value;
        }

        /// <summary>
        /// Set mode
        /// int
        /// | default = 0 | min = 0 | max = 1 | Values |
        /// downward - 
        /// upward - 
        /// </summary>
        [Description("Set mode"), DefaultValue(0)]
        public modeEnum? ProcessingMode
        {
            // The key is "mode" even though the property is named ProcessingMode. Casting through
            // int? turns an unset null into a null enum. An integer outside 0 and 1 would still
            // cast, but to an unnamed enum value.
            get => (modeEnum?)Options.Int["mode"];
            set => Options.Int["mode"] = (int?)value;
        }

        /// <summary>
        /// Set max gain reduction
        /// double
        /// | default = 0.06125 | min = 0 | max = 1 |
        /// </summary>
        [Description("Set max gain reduction"), DefaultValue(0.06125)]
        public double? range
        {
            // The registered bounds for range are 0 to 1, and its default of 0.06125 falls inside
            // them.
            get => Options.Double["range"];
            set => Options.Double["range"] = value;
        }

        /// <summary>
        /// Set threshold
        /// double
        /// | default = 0.125 | min = 0 | max = 1 |
        /// </summary>
        [Description("Set threshold"), DefaultValue(0.125)]
        public double? threshold
        {
            // The threshold is registered with the same 0 to 1 bounds as range.
            get => Options.Double["threshold"];
            set => Options.Double["threshold"] = value;
        }

        /// <summary>
        /// Set ratio
        /// double
        /// | default = 2 | min = 1 | max = 9000 |
        /// </summary>
        [Description("Set ratio"), DefaultValue(2)]
        public double? ratio
        {
            // The ratio has a lower bound of 1, so values below 1 fall outside the registered
            // range.
            get => Options.Double["ratio"];
            set => Options.Double["ratio"] = value;
        }

        /// <summary>
        /// Set attack
        /// double
        /// | default = 20 | min = 0.01 | max = 9000 |
        /// </summary>
        [Description("Set attack"), DefaultValue(20)]
        public double? attack
        {
            // Attack and release share the bounds 0.01 to 9000 but have different defaults: 20 for
            // attack and 250 for release.
            get => Options.Double["attack"];
            set => Options.Double["attack"] = value;
        }

        /// <summary>
        /// Set release
        /// double
        /// | default = 250 | min = 0.01 | max = 9000 |
        /// </summary>
        [Description("Set release"), DefaultValue(250)]
        public double? release
        {
            get => Options.Double["release"];
            set => Options.Double["release"] = value;
        }

        /// <summary>
        /// Set makeup gain
        /// double
        /// | default = 1 | min = 1 | max = 64 |
        /// </summary>
        [Description("Set makeup gain"), DefaultValue(1)]
        public double? makeup
        {
            // Makeup has a minimum of 1, whereas level_in and level_sc go down to 0.015625.
            get => Options.Double["makeup"];
            set => Options.Double["makeup"] = value;
        }

        /// <summary>
        /// Set knee
        /// double
        /// | default = 2.82843 | min = 1 | max = 8 |
        /// </summary>
        [Description("Set knee"), DefaultValue(2.82843)]
        public double? KneeWidth
        {
            // This property is named KneeWidth but stores under the key "knee". Renaming the
            // string alone would break the link to its definition.
            get => Options.Double["knee"];
            set => Options.Double["knee"] = value;
        }

        /// <summary>
        /// Set detection
        /// int
        /// | default = 1 | min = 0 | max = 1 | Values |
        /// peak - The peak value
        /// rms - The rms value
        /// </summary>
        [Description("Set detection"), DefaultValue(1)]
        public detectionEnum? detection
        {
            // The default is 1, which maps to detectionEnum.Rms.
            get => (detectionEnum?)Options.Int["detection"];
            set => Options.Int["detection"] = (int?)value;
        }

        /// <summary>
        /// Set link
        /// int
        /// | default = 0 | min = 0 | max = 1 | Values |
        /// average - The average value
        /// maximum - The maximum value
        /// </summary>
        [Description("Set link"), DefaultValue(0)]
        public linkEnum? LinkMode
        {
            // The property is LinkMode, but the stored key is "link"; 0 means average and 1 means
            // maximum.
            get => (linkEnum?)Options.Int["link"];
            set => Options.Int["link"] = (int?)value;
        }

        /// <summary>
        /// Set sidechain gain
        /// double
        /// | default = 1 | min = 0.015625 | max = 64 |
        /// </summary>
        [Description("Set sidechain gain"), DefaultValue(1)]
        public double? level_sc
        {
            // This shares both its bounds and its default of 1 with level_in.
            get => Options.Double["level_sc"];
            set => Options.Double["level_sc"] = value;
        }

        #endregion

        /// <summary>
        /// Runs once per type before first use. It fills the definitions in the same order the
        /// properties are declared.
        /// </summary>
        static agate()
        {
            var optDefCol = new OptionDefCollection();
            {
                optDefCol.Add(new OptionDefDouble("level_in","set input level",1,ConstFlags1,0.015625,64));
                // Each enum option's integer values must stay in step with the matching nested
                // enum, because the properties cast directly between them.
                optDefCol.Add(new OptionDefEnum("mode","set mode",0,ConstFlags1,0,1,null,new EnumValueCollection{
                        {0,"downward",null,ConstFlags1},
                        {1,"upward",null,ConstFlags1}
                    }));
                optDefCol.Add(new OptionDefDouble("range","set max gain reduction",0.06125,ConstFlags1,0,1));
                optDefCol.Add(new OptionDefDouble("threshold","set threshold",0.125,ConstFlags1,0,1));
                optDefCol.Add(new OptionDefDouble("ratio","set ratio",2,ConstFlags1,1,9000));
                optDefCol.Add(new OptionDefDouble("attack","set attack",20,ConstFlags1,0.01,9000));
                optDefCol.Add(new OptionDefDouble("release","set release",250,ConstFlags1,0.01,9000));
                optDefCol.Add(new OptionDefDouble("makeup","set makeup gain",1,ConstFlags1,1,64));
                optDefCol.Add(new OptionDefDouble("knee","set knee",2.82843,ConstFlags1,1,8));
                optDefCol.Add(new OptionDefEnum("detection","set detection",1,ConstFlags1,0,1,null,new EnumValueCollection{
                        {0,"peak",null,ConstFlags1},
                        {1,"rms",null,ConstFlags1}
                    }));
                optDefCol.Add(new OptionDefEnum("link","set link",0,ConstFlags1,0,1,null,new EnumValueCollection{
                        {0,"average",null,ConstFlags1},
                        {1,"maximum",null,ConstFlags1}
                    }));
                optDefCol.Add(new OptionDefDouble("level_sc","set sidechain gain",1,ConstFlags1,0.015625,64));
            }
            // The static property has only a getter, so this assignment is the only place it can
            // be set. Every instance shares the same collection.
            OptionDefinitions = optDefCol;
        }

        #region Nested Types

        #region Enums

        /// <summary>
        /// The numeric values must equal the 0 and 1 registered for "mode".
        /// </summary>
        public enum modeEnum
        {
            [Description("The downward value")]
            downward = 0,
            [Description("The upward value")]
            upward = 1,
        }

        /// <summary>
        /// The member Rms is capitalised, unlike the registered name "rms". Only the integer value
        /// crosses into Options, so the difference has no effect.
        /// </summary>
        public enum detectionEnum
        {
            [Description("The peak value")]
            peak = 0,
            [Description("The rms value")]
            Rms = 1,
        }

        /// <summary>
        /// The values 0 and 1 match the "average" and "maximum" entries registered for "link".
        /// </summary>
        public enum linkEnum
        {
            [Description("The average value")]
            average = 0,
            [Description("The maximum value")]
            maximum = 1,
        }

        #endregion

        #endregion
    }
    
    #endregion
}
