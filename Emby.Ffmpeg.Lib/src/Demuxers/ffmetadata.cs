/*
 * Registers the "ffmetadata" demuxer, which handles FFmpeg metadata in text form, with
 * DemuxerBase. It uses no file extensions and an empty option collection, so it offers no typed
 * option properties.
 */
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;


namespace Emby.Ffmpeg.Lib.Demuxers
{
    [System.Serializable]
    public sealed class ffmetadata : DemuxerBase
    {
        private const string ConstKey = "ffmetadata";
        private const string ConstDescription = "FFmpeg metadata in text";
        private static readonly string[] ConstExtensions = new string[]
        {
        };
        public ffmetadata() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };
    }
}
