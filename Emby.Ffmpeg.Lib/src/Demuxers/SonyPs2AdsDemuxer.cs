/*
 * Registers the "ads" demuxer with the base class, giving the extensions ads and ss2 and an empty
 * static option-definition collection shared by every instance.
 */
using System;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Features.Muxers;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    [Serializable]
    public sealed class SonyPs2AdsDemuxer : DemuxerBase
    {
        private const string ConstKey = "ads";
        private const string ConstDescription = "Sony PS2 ADS";
        private static readonly string[] ConstExtensions = new []{"ads", "ss2"};

        public SonyPs2AdsDemuxer()
            : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
