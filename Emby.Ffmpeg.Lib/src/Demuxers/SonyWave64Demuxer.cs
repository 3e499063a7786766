/*
 * Exposes FFmpeg's w64 input format with a single packet-size option. The constructor passes the
 * key, the description, an empty extension list and the option table to DemuxerBase. max_size
 * reads and writes the inherited Options store under the key declared in the table.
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
    public sealed class SonyWave64Demuxer : DemuxerBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;

        private const string ConstKey = "w64";

        private const string ConstDescription = "Sony Wave64";

        private static readonly string[] ConstExtensions = { };

        #region Public Constructors

        public SonyWave64Demuxer()
            : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        #endregion Public Constructors

        #region Public Properties

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt("max_size", "max size of single packet", 4096, ConstFlags1, 1024)
        };

        [Description("Max size of single packet")]
        [DefaultValue(4096)]
        public int? max_size
        {
            get => Options.Int["max_size"];
            set => Options.Int["max_size"] = value;
        }

        #endregion Public Properties
    }
}
