/*
 * Describes the Gaussian blur video filter under the key gblur, with one video input and one video
 * output, and passes its fixed metadata and static option definitions to VideoFilterBase at
 * construction. Its sigma, steps, planes and sigmaV settings are typed accessors over the
 * inherited Options collection, floats through Options.Float and integers through Options.Int.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;

using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    [Serializable]
    public sealed class gblur : VideoFilterBase
    {
        #region Static Properties

        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Video | AvOptionFlags.Filtering;

        private const string ConstKey = "gblur";

        private const string ConstDescription = "Apply Gaussian Blur filter";

        private static readonly InputPin[] ConstInputs = {
              new InputPin(AvMediaType.Video,"default",ConstFlags1),
        };

        private static readonly OutputPin[] ConstOutputs = {
              new OutputPin(AvMediaType.Video,"default",ConstFlags1),
        };

        /// <summary>
        /// Slice threading and timeline on, commands off, supplied in the order the base
        /// constructor expects.
        /// </summary>
        private const bool ConstSliceThreading = true;

        private const bool ConstTimeline = true;

        private const bool ConstCommands = false;

        #endregion

        public gblur():base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }
    
        #region OptionDef implementation

        public static OptionDefCollection OptionDefinitions {get;}

        /// <summary>
        /// The attribute's 0.5 is a double literal while the property is float?; the attribute is
        /// metadata only and assigns nothing.
        /// </summary>
        [Description("Set sigma")]
        [DefaultValue(0.5)]
        public float? sigma
        {
            get { return Options.Float["sigma"]; }
            set { Options.Float["sigma"] = value; }
        }

        [Description("Set number of steps")]
        [DefaultValue(1)]
        public int? steps
        {
            get { return Options.Int["steps"]; }
            set { Options.Int["steps"] = value; }
        }

        /// <summary>
        /// An int option; 15 is only the attribute's recorded default, and the property passes
        /// whatever int is set straight to Options.Int.
        /// </summary>
        [Description("Set planes to filter")]
        [DefaultValue(15)]
        public int? planes
        {
            get { return Options.Int["planes"]; }
            set { Options.Int["planes"] = value; }
        }

        /// <summary>
        /// Its own key, independent of sigma; the -1 default lives only in the attribute, so the
        /// getter returns just what Options.Float holds for sigmaV.
        /// </summary>
        [Description("Set vertical sigma")]
        [DefaultValue(-1)]
        public float? sigmaV
        {
            get { return Options.Float["sigmaV"]; }
            set { Options.Float["sigmaV"] = value; }
        }

        #endregion
    }
}
