/*
 * Describes FFmpeg's webm_dash_manifest input with two decoding options. The constructor passes
 * the key, the description, an empty extension list and the option table to DemuxerBase.
 * IsLiveInput and bandwidth read and write the inherited Options store through its Bool and Int
 * indexers.
 */
namespace Emby.Ffmpeg.Lib.Demuxers
{
    using System;
    using System.ComponentModel;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;

    [Serializable]
    public sealed class webm_dash_manifest : DemuxerBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;

        private const string ConstKey = "webm_dash_manifest";

        private const string ConstDescription = "WebM DASH Manifest";

        private static readonly string[] ConstExtensions = { };

        #region Public Constructors

        public webm_dash_manifest()
            : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        #endregion Public Constructors

        #region Public Properties

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefBool("live", "flag indicating that the input is a live file that only has the headers.", false, "False", ConstFlags1),
            new OptionDefInt("bandwidth", "bandwidth of this stream to be specified in the DASH manifest.", 0, ConstFlags1, 0, int.MaxValue)
        };

        /// <summary>
        /// Exposed as IsLiveInput but stored under the key "live" that the table declares.
        /// </summary>
        [Description("Flag indicating that the input is a live file that only has the headers.")]
        [DefaultValue(false)]
        public bool? IsLiveInput
        {
            get => Options.Bool["live"];
            set => Options.Bool["live"] = value;
        }

        [Description("Bandwidth of this stream to be specified in the DASH manifest.")]
        [DefaultValue(0)]
        public int? bandwidth
        {
            get => Options.Int["bandwidth"];
            set => Options.Int["bandwidth"] = value;
        }

        #endregion Public Properties
    }
}
