/*
 * Registers a demuxer keyed "dfa" for Chronomaster DFA with no extensions and no options. The
 * constructor hands DemuxerBase an empty static definition collection that already exists before
 * any instance is built.
 */
namespace Emby.Ffmpeg.Lib.Demuxers
{
    using System;
    using Demuxers = Emby.Ffmpeg.Lib.Demuxers;
    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options.Collections;

    [Serializable]
    public sealed class dfa : DemuxerBase
    {
        private const string ConstKey = nameof(dfa);
        private const string ConstDescription = "Chronomaster DFA";
        private static readonly string[] ConstExtensions = new string[] { };

        public dfa() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        public static new OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
