/*
 * Registers a demuxer keyed "dhav", described as Video DAV and tied to the "dav" extension. It
 * defines no options, so the constructor passes DemuxerBase an empty option collection.
 */
namespace Emby.Ffmpeg.Lib.Demuxers
{
    using System;
    using Demuxers = Emby.Ffmpeg.Lib.Demuxers;
    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options.Collections;

    [Serializable]
    public sealed class dhav : DemuxerBase
    {
        private const string ConstKey = nameof(dhav);
        private const string ConstDescription = "Video DAV";
        private static readonly string[] ConstExtensions = new string[] { "dav" };

        public dhav() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        public static new OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
