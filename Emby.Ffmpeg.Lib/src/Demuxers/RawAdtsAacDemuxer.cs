/*
 * Describes the raw ADTS AAC demuxer under the key "aac", with aac as its one extension and an
 * empty option-definition collection passed to the base constructor.
 */
using System;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Features.Muxers;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    [Serializable]
    public sealed class RawAdtsAacDemuxer : DemuxerBase
    {
        private const string ConstKey = "aac";
        private const string ConstDescription = "raw ADTS AAC (Advanced Audio Coding)";
        private static readonly string[] ConstExtensions = {"aac"};

        public RawAdtsAacDemuxer()
            : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
