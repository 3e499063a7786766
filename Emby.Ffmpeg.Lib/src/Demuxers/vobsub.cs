/*
 * Describes FFmpeg's vobsub subtitle input for .idx files. The constructor passes the key, the
 * description, the extension list and a one-entry option table to DemuxerBase. sub_name reads and
 * writes that entry in the inherited Options store.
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
    public sealed class vobsub : DemuxerBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;

        private const string ConstKey = "vobsub";

        private const string ConstDescription = "VobSub subtitle format";

        private static readonly string[] ConstExtensions = { "idx" };

        #region Public Constructors

        public vobsub()
            : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        #endregion Public Constructors

        #region Public Properties

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefString("sub_name", "URI for .sub file", null, ConstFlags1)
        };

        [Description("URI for .sub file")]
        public string sub_name
        {
            get => Options.String["sub_name"];
            set => Options.String["sub_name"] = value;
        }

        #endregion Public Properties
    }
}
