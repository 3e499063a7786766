/*
 * Describes FFmpeg's wav input format with two decoding options. The constructor passes the key,
 * the description, an empty extension list and the option table to DemuxerBase. ignore_length and
 * max_size read and write the inherited Options store through its Bool and Int indexers.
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
    public sealed class WavDemuxer : DemuxerBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;

        private const string ConstKey = "wav";

        private const string ConstDescription = "WAV / WAVE (Waveform Audio)";

        private static readonly string[] ConstExtensions = { };

        #region Public Constructors

        public WavDemuxer()
            : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        #endregion Public Constructors

        #region Public Properties

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefBool("ignore_length", "Ignore length", false, "False", ConstFlags1),
            new OptionDefInt("max_size", "max size of single packet", 4096, ConstFlags1, 1024)
        };

        [Description("Ignore length")]
        [DefaultValue(false)]
        public bool? ignore_length
        {
            // The key string must match the table entry exactly; a misspelt key would read and
            // write a different slot.
            get => Options.Bool["ignore_length"];
            set => Options.Bool["ignore_length"] = value;
        }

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
