/*
 * Registers a demuxer keyed "dsf" for DSD Stream File input, listing no extensions and defining no
 * options, so the base class receives an empty extension array and an empty option collection.
 */
namespace Emby.Ffmpeg.Lib.Demuxers
{
    using System;
    using Demuxers = Emby.Ffmpeg.Lib.Demuxers;
    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options.Collections;

    [Serializable]
    public sealed class dsf : DemuxerBase
    {
        private const string ConstKey = nameof(dsf);
        private const string ConstDescription = "DSD Stream File (DSF)";
        private static readonly string[] ConstExtensions = new string[] { };

        public dsf() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        public static new OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
