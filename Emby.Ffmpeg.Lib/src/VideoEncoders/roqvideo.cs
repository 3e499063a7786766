using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoEncoders
{
    /// <summary>
    /// Class roqvideo.
    /// </summary>
    [Serializable]
    public sealed class roqvideo : VideoEncoderBase
    {
        /// <summary>
        /// Os the m_ constFlags1
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding |
                                                  AvOptionFlags.VideoParam;
        /// <summary>
        /// Os the m_ const key
        /// </summary>
        private const string ConstKey = "roqvideo";

        /// <summary>
        /// Os the m_ const description
        /// </summary>
        private const string ConstDescription = "id RoQ video";

        /// <summary>
        /// Os the m_ const general caps
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.None;

        /// <summary>
        /// Os the m_ const threading caps
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        /// <summary>
        /// Os the m_ const hw devices
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices =
        {
        };

        /// <summary>
        /// Os the m_ const pixel formats
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats =
        {
        new PixelFormat(ColorFormats.yuv420p, Endian.Unspecified)            };

        /// <summary>
        /// Gets the option definitions.
        /// </summary>
        /// <value>The option definitions.</value>
        public static OptionDefCollection OptionDefinitions { get; } =
            new OptionDefCollection
            {
                new OptionDefBool("quake3_compat",
                    "Whether to respect known limitations in Quake 3 decoder",
                    true,
                    "True",
                    ConstFlags1),
            };

        #region Properties

        /// <summary>
        /// <para>Whether to respect known limitations in Quake 3 decoder</para>
        /// <para>Default: true</para>
        /// </summary>
        [Description("Whether to respect known limitations in Quake 3 decoder")]
        [DefaultValue(true)]
        public bool? quake3_compat
        {
            // The key comes from nameof, so the property name must stay equal to "quake3_compat"
            // in OptionDefinitions. The definition states the default twice, as true and as the
            // text "True", and the DefaultValue attribute repeats it. All three must agree if the
            // default changes.
            get => Options.Bool[nameof(quake3_compat)];
            // Because the property is bool?, null reaches the indexer as a value distinct from
            // false. Assigning false passes an explicit false, not null.
            set => Options.Bool[nameof(quake3_compat)] = value;
        }
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="roqvideo"/> class.
        /// </summary>
        public roqvideo() : base(ConstKey,
            ConstDescription,
            ConstGeneralCaps,
            ConstThreadingCaps,
            ConstHwDevices,
            ConstPixelFormats,
            OptionDefinitions)
        {
        }
    }
}
