#pragma warning disable CS1591
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using System;
using System.ComponentModel;
using System.Drawing;
using Emby.Ffmpeg.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    /// <summary>
    /// Class a3dscope.
    /// </summary>

    [Serializable]
    public sealed class a3dscope : AudioFilterBase
    {
        
        #region Constants

        /// <summary>
        /// Constant ConstFlags1
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        /// <summary>
        /// Base Key for this filter.
        /// </summary>
        private const string ConstKey = "a3dscope";

        /// <summary>
        /// Constant ConstDescription
        /// </summary>
        private const string ConstDescription = "Convert input audio to 3d scope video output";

        /// <summary>
        /// Constant ConstInputs
        /// </summary>
        private static readonly InputPin[] ConstInputs = { new AudioInputPin("default", 0, new[] { SampleFormats.FLT }) };

        /// <summary>
        /// Constant ConstOutputs
        /// </summary>
        private static readonly OutputPin[] ConstOutputs = { new VideoOutputPin("default", 0, new[] { ColorFormats.rgb24 }) };
        /// <summary>
        /// Constant ConstSliceThreading
        /// </summary>
        private const bool ConstSliceThreading = false;
        /// <summary>
        /// Constant ConstTimeline
        /// </summary>
        private const bool ConstTimeline = false;

        /// <summary>
        /// Constant ConstCommands
        /// </summary>
        private const bool ConstCommands = false;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="a3dscope"/> class.
        /// </summary>
        public a3dscope()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline,
                ConstCommands, OptionDefinitions)
        { }

        #endregion


        #region Option Definitions

        /// <summary>
        /// Gets the option collection.
        /// </summary>
        /// <value>The option definitions.</value>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefVideoRate("rate", "set video rate", null, ConstFlags1),
            new OptionDefVideoRate("r", "set video rate", null, ConstFlags1),
            new OptionDefImageSize("size", "set video size", null, ConstFlags1),
            new OptionDefImageSize( "s", "set video size", null, ConstFlags1),
            new OptionDefFloat("fov", "set camera FoV", 90, ConstFlags1, 40, 150),
            new OptionDefFloat("roll", "set camera roll", 0, ConstFlags1, -180, 180),
            new OptionDefFloat("pitch", "set camera pitch", 0, ConstFlags1, -180, 180),
            new OptionDefFloat("yaw", "set camera yaw", 0, ConstFlags1, -180, 180),
            new OptionDefFloat("xzoom", "set camera zoom", 1, ConstFlags1, 0.01, 10),
            new OptionDefFloat("yzoom", "set camera zoom", 1, ConstFlags1, 0.01, 10),
            new OptionDefFloat("zzoom", "set camera zoom", 1, ConstFlags1, 0.01, 10),
            new OptionDefFloat("xpos", "set camera position", 0, ConstFlags1, -60, 60),
            new OptionDefFloat("ypos", "set camera position", 0, ConstFlags1, -60, 60),
            new OptionDefFloat("zpos", "set camera position", 0, ConstFlags1, -60, 60),
            new OptionDefInt("length", "set length", 15, ConstFlags1, 1, 60)
        };

        #region Filter Properties

        /// <summary>
        /// Value for the rate option in the a3dscope filter.
        /// (Set video rate)
        /// </summary>
        [DefaultValue(null)]
        [Description("Set video rate")]
        public Rational? rate {
            // Read through VideoRate to match the OptionDefVideoRate definition. The default is
            // null, so no rate is set until one is assigned.
            get => Options.VideoRate["rate"];
            set => Options.VideoRate["rate"] = value;
            }

        /// <summary>
        /// Value for the r option in the a3dscope filter.
        /// (Set video rate)
        /// </summary>
        [DefaultValue(null)]
        [Description("Set video rate")]
        public Rational? RateAlias {
            // Reads only the "r" entry. Nothing here copies between "r" and "rate", so the two can
            // hold different values at once.
            get => Options.VideoRate["r"];
            set => Options.VideoRate["r"] = value;
            }

        /// <summary>
        /// Value for the size option in the a3dscope filter.  
        /// (Set video size)
        /// </summary>
        [Description("Set video size")]
        [DefaultValue(null)]
        public Size? size
        {
            // Read through ImageSize to match OptionDefImageSize. A null default means no size is
            // set until one is assigned.
            get => Options.ImageSize["size"];
            set => Options.ImageSize["size"] = value;
        }

        /// <summary>
        /// Value for the s option in the a3dscope filter.  
        /// (Set video size)
        /// </summary>
        [Description("Set video size")]
        [DefaultValue(null)]
        public Size? SizeAlias
        {
            // Reads only the "s" entry, kept apart from "size". Assigning one does not change the
            // other.
            get => Options.ImageSize["s"];
            set => Options.ImageSize["s"] = value;
        }

        /// <summary>
        /// Value for the fov option in the a3dscope filter.  
        /// (Set camera FoV)
        /// <para>
        /// Default Value: 90
        /// </para>
        /// <para>
        /// Range: 40 to 150
        /// </para>
        /// </summary>
        [DefaultValue(90)]
        [Description("Set camera FoV")]
        public float? fov {
            // Uses the Float accessor to match the OptionDefFloat definition. The definition holds
            // the range 40 to 150 and the default 90, and this setter does not clamp the value it
            // is given.
            get => Options.Float["fov"];
            set => Options.Float["fov"] = value;
            }

        /// <summary>
        /// Value for the roll option in the a3dscope filter.  
        /// (Set camera roll)
        /// <para>
        /// Default Value: 0
        /// </para>
        /// <para>
        /// Range: -180 to 180
        /// </para>
        /// </summary>
        [DefaultValue(0)]
        [Description("Set camera roll")]
        public float? roll {
            // The range -180 to 180 covers one half turn either way. The default of 0 leaves the
            // camera unrolled.
            get => Options.Float["roll"];
            set => Options.Float["roll"] = value;
            }

        /// <summary>
        /// Value for the pitch option in the a3dscope filter.  
        /// (Set camera pitch)
        /// <para>
        /// Default Value: 0
        /// </para>
        /// <para>
        /// Range: -180 to 180
        /// </para>
        /// </summary>
        [DefaultValue(0)]
        [Description("Set camera pitch")]
        public float? pitch {
            // Uses the same -180 to 180 range as roll and yaw, default 0, under its own "pitch"
            // key.
            get => Options.Float["pitch"];
            set => Options.Float["pitch"] = value;
            }

        /// <summary>
        /// Value for the yaw option in the a3dscope filter.  
        /// (Set camera yaw)
        /// <para>
        /// Default Value: 0
        /// </para>
        /// <para>
        /// Range: -180 to 180
        /// </para>
        /// </summary>
        [DefaultValue(0)]
        [Description("Set camera yaw")]
        public float? yaw {
            // Uses the same -180 to 180 range as roll and pitch, default 0, under its own "yaw"
            // key.
            get => Options.Float["yaw"];
            set => Options.Float["yaw"] = value;
            }

        /// <summary>
        /// Value for the xzoom option in the a3dscope filter.  
        /// (Set camera zoom)
        /// <para>
        /// Default Value: 1
        /// </para>
        /// <para>
        /// Range: 0.01 to 10
        /// </para>
        /// </summary>
        [DefaultValue(1)]
        [Description("Set camera zoom")]
        public float? xzoom {
            // The range starts at 0.01 rather than 0, so zero and negative zoom fall outside it.
            // The default of 1 is the neutral scale.
            get => Options.Float["xzoom"];
            set => Options.Float["xzoom"] = value;
            }

        /// <summary>
        /// Value for the yzoom option in the a3dscope filter.  
        /// (Set camera zoom)
        /// <para>
        /// Default Value: 1
        /// </para>
        /// <para>
        /// Range: 0.01 to 10
        /// </para>
        /// </summary>
        [DefaultValue(1)]
        [Description("Set camera zoom")]
        public float? yzoom {
            // Same bounds as xzoom, 0.01 to 10 with default 1, but stored under its own key. Each
            // axis can differ from the others.
            get => Options.Float["yzoom"];
            set => Options.Float["yzoom"] = value;
            }

        /// <summary>
        /// Value for the zzoom option in the a3dscope filter.  
        /// (Set camera zoom)
        /// <para>
        /// Default Value: 1
        /// </para>
        /// <para>
        /// Range: 0.01 to 10
        /// </para>
        /// </summary>
        [DefaultValue(1)]
        [Description("Set camera zoom")]
        public float? zzoom {
            // Same bounds as xzoom and yzoom, 0.01 to 10 with default 1, kept under the separate
            // "zzoom" key.
            get => Options.Float["zzoom"];
            set => Options.Float["zzoom"] = value;
            }

        /// <summary>
        /// Value for the xpos option in the a3dscope filter.  
        /// (Set camera position)
        /// <para>
        /// Default Value: 0
        /// </para>
        /// <para>
        /// Range: -60 to 60
        /// </para>
        /// </summary>
        [DefaultValue(0)]
        [Description("Set camera position")]
        public float? xpos {
            // The position range is -60 to 60 and the default 0 places the camera at the origin on
            // this axis. ypos and zpos use the same bounds.
            get => Options.Float["xpos"];
            set => Options.Float["xpos"] = value;
            }

        /// <summary>
        /// Value for the ypos option in the a3dscope filter.  
        /// (Set camera position)
        /// <para>
        /// Default Value: 0
        /// </para>
        /// <para>
        /// Range: -60 to 60
        /// </para>
        /// </summary>
        [DefaultValue(0)]
        [Description("Set camera position")]
        public float? ypos {
            get => Options.Float["ypos"];
            set => Options.Float["ypos"] = value;
            }

        /// <summary>
        /// Value for the zpos option in the a3dscope filter.  
        /// (Set camera position)
        /// <para>
        /// Default Value: 0
        /// </para>
        /// <para>
        /// Range: -60 to 60
        /// </para>
        /// </summary>
        [DefaultValue(0)]
        [Description("Set camera position")]
        public float? zpos {
            get => Options.Float["zpos"];
            set => Options.Float["zpos"] = value;
            }

        /// <summary>
        /// Value for the length option in the a3dscope filter.  
        /// (Set length)
        /// <para>
        /// Default Value: 15
        /// </para>
        /// <para>
        /// Range: 1 to 60
        /// </para>
        /// </summary>
        [DefaultValue(15)]
        [Description("Set length")]
        public int? length {
            // Read through the Int accessor because length is an OptionDefInt. The range is 1 to
            // 60, so 0 is outside it, and the default is 15.
            get => Options.Int["length"];
            set => Options.Int["length"] = value;
            }
        #endregion

        #endregion
    }
}
#pragma warning restore CS1591
