/*
 * Defines the "aa" demuxer with a single decoding option, aa_fixed_key, which is declared as a
 * binary option and surfaced as a string property.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Features.Muxers;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    [Serializable]
    public sealed class AudibleAaDemuxer : DemuxerBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;
        private const string ConstKey = "aa";
        private const string ConstDescription = "Audible AA format files";
        /// <summary>
        /// Reuses ConstKey, so aa is the one extension.
        /// </summary>
        private static readonly string[] ConstExtensions = {ConstKey};

        public AudibleAaDemuxer()
            : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefBinary("aa_fixed_key", "Fixed key used for handling Audible AA files", null, ConstFlags1)
        };

        [Description("Fixed key used for handling Audible AA files")]
        public string aa_fixed_key
        {
            get => Options.Binary["aa_fixed_key"];
            set => Options.Binary["aa_fixed_key"] = value;
        }
    }
}
