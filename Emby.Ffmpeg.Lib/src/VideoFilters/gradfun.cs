/*
 * Describes the gradfun debanding video filter, one video input and one video output, giving
 * VideoFilterBase its key, description, pins, capability flags and static option definitions at
 * construction. Its strength and radius settings are typed accessors over Options.Float and
 * Options.Int.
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
    public sealed class gradfun : VideoFilterBase
    {
        #region Static Properties

        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Video | AvOptionFlags.Filtering;

        private const string ConstKey = "gradfun";

        private const string ConstDescription = "Debands video quickly using gradients";

        private static readonly InputPin[] ConstInputs = {
              new InputPin(AvMediaType.Video,"default",ConstFlags1),
        };

        private static readonly OutputPin[] ConstOutputs = {
              new OutputPin(AvMediaType.Video,"default",ConstFlags1),
        };

        /// <summary>
        /// False here, unlike the geq and gblur descriptions, so this filter hands the base
        /// constructor false for slice threading while timeline stays true.
        /// </summary>
        private const bool ConstSliceThreading = false;

        private const bool ConstTimeline = true;

        private const bool ConstCommands = false;

        #endregion

        public gradfun():base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }
    
        #region OptionDef implementation

        public static OptionDefCollection OptionDefinitions {get;}

        /// <summary>
        /// Float option keyed strength; the 1.2 in the attribute is metadata only and nothing
        /// assigns it.
        /// </summary>
        [Description("The maximum amount by which the filter will change any one pixel.")]
        [DefaultValue(1.2)]
        public float? strength
        {
            get { return Options.Float["strength"]; }
            set { Options.Float["strength"] = value; }
        }

        /// <summary>
        /// Integer option keyed radius; 16 is likewise only the attribute's recorded default.
        /// </summary>
        [Description("The neighborhood to fit the gradient to.")]
        [DefaultValue(16)]
        public int? radius
        {
            get { return Options.Int["radius"]; }
            set { Options.Int["radius"] = value; }
        }

        #endregion
    }
}
