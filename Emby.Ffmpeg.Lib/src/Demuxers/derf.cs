/*
 * Registers a demuxer keyed "derf", described as Xilam DERF and claiming the "adp" extension. It
 * defines no options, so the constructor passes an empty OptionDefCollection to DemuxerBase.
 */
namespace Emby.Ffmpeg.Lib.Demuxers
{
    using System;
    using Demuxers = Emby.Ffmpeg.Lib.Demuxers;
    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options.Collections;

    [Serializable]
    public sealed class derf : DemuxerBase
    {
        private const string ConstKey = nameof(derf);
        private const string ConstDescription = "Xilam DERF";
        private static readonly string[] ConstExtensions = new string[] { "adp" };

        public derf() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        public static new OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
