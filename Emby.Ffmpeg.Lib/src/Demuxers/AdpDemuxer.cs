/*
 * Describes the "adp" demuxer to the base class: its key, a short description, the two extensions
 * adp and dtk, and an empty set of option definitions.
 */
using System;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Features.Muxers;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    [Serializable]
    public sealed class AdpDemuxer : DemuxerBase
    {
        private const string ConstKey = "adp";
        private const string ConstDescription = "ADP";
        private static readonly string[] ConstExtensions = new []{"adp", "dtk"};

        public AdpDemuxer()
            : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
