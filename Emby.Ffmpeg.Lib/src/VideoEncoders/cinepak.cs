/*
 * Describes the cinepak video encoder to the options layer. The constructor gives VideoEncoderBase
 * its key, no general or threading capabilities, no hardware devices, rgb24 and gray pixel formats
 * and five option definitions. One property per option reads and writes the matching Int or Bool
 * slot in the inherited Options store, keyed by the same string as the definition. The strip-count
 * options have defaults and ranges set here; how they relate to each other is left to whoever sets
 * them.
 */
#pragma warning disable CS1591

using System;
using System.ComponentModel;
using System.Text;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Options.Indexers;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoEncoders
{
    /// <summary>
    /// Codec cinepak - Cinepak
    /// </summary>
    [Serializable]
    public sealed class cinepak : VideoEncoderBase
    {
        #region Fields

        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.VideoParam;
        private const string ConstKey = "cinepak";
        private const string ConstDescription = "Cinepak";
        
        /// <summary>
        /// No general or threading capabilities are declared for this encoder.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.None;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[0];
        
        /// <summary>
        /// rgb24 and gray are the only accepted input formats.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[] 
        {
            new PixelFormat(ColorFormats.rgb24, Endian.Unspecified),
            new PixelFormat(ColorFormats.gray, Endian.Unspecified),
        };
        #endregion

        public cinepak() : 
            base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt("max_extra_cb_iterations", "Max extra codebook recalculation passes, more is better and slower", 2, ConstFlags1, 0, int.MaxValue),
            new OptionDefBool("skip_empty_cb", "Avoid wasting bytes, ignore vintage MacOS decoder", false, "False", ConstFlags1),
            new OptionDefInt("max_strips", "Limit strips/frame, vintage compatible is 1..3, otherwise the more the better", 3, ConstFlags1, 1, 32),
            new OptionDefInt("min_strips", "Enforce min strips/frame, more is worse and faster, must be <= max_strips", 1, ConstFlags1, 1, 32),
            new OptionDefInt("strip_number_adaptivity", "How fast the strip number adapts, more is slightly better, much slower", 0, ConstFlags1, 0, 31),
        };
        
        #region Public Properties

        [Description("Max extra codebook recalculation passes, more is better and slower")]
        [DefaultValue(2)]
        public int? max_extra_cb_iterations
        {
            get => Options.Int["max_extra_cb_iterations"];
            set => Options.Int["max_extra_cb_iterations"] = value;
        }

        [Description("Avoid wasting bytes, ignore vintage MacOS decoder")]
        [DefaultValue(false)]
        public bool? skip_empty_cb
        {
            get => Options.Bool["skip_empty_cb"];
            set => Options.Bool["skip_empty_cb"] = value;
        }

        [Description("Limit strips/frame, vintage compatible is 1..3, otherwise the more the better")]
        [DefaultValue(3)]
        public int? max_strips
        {
            get => Options.Int["max_strips"];
            set => Options.Int["max_strips"] = value;
        }

        [Description("Enforce min strips/frame, more is worse and faster, must be <= max_strips")]
        [DefaultValue(1)]
        public int? min_strips
        {
            // The setter stores the value as given; keeping it no larger than max_strips is left
            // to the caller.
            get => Options.Int["min_strips"];
            set => Options.Int["min_strips"] = value;
        }

        [Description("How fast the strip number adapts, more is slightly better, much slower")]
        [DefaultValue(0)]
        public int? strip_number_adaptivity
        {
            get => Options.Int["strip_number_adaptivity"];
            set => Options.Int["strip_number_adaptivity"] = value;
        }

        #endregion

    }
}
#pragma warning restore CS1591
