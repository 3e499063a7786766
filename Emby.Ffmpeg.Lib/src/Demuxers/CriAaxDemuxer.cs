/*
 * Describes the "aax" demuxer to the base class with its key, its description, the single
 * extension aax and an empty, shared option-definition collection.
 */
using System;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Features.Muxers;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    [Serializable]
    public sealed class CriAaxDemuxer : DemuxerBase
    {
        private const string ConstKey = "aax";
        private const string ConstDescription = "CRI AAX";
        private static readonly string[] ConstExtensions = new []{"aax"};

        public CriAaxDemuxer()
            : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
