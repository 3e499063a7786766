/*
 * Builds typed stream wrappers from ProbeStream records, choosing the type from the codec_type
 * string. Each converter creates a wrapper with its parameterless constructor and lets
 * ProbeStreamParser.ParseStreamProperties fill it from the probe data.
 */
using Emby.Media.Common.DataConversion;
using Emby.Media.Model.ProbeModel;
using Emby.Media.Model.Streams;
using MediaBrowser.Model.Entities;

namespace Emby.Media.Common.Extensions
{
    public static class ProbeStreamExtensions
    {
        public static AudioStream AsAudioStream(this ProbeStream probeStream)
        {
            var audioStream = new AudioStream();
            ProbeStreamParser.ParseStreamProperties(probeStream, audioStream);
            return audioStream;
        }

        public static StreamBase AsBaseStream(this ProbeStream probeStream)
        {
            // The string match is exact and case-sensitive. Any other value, including null,
            // yields an UnknownStream rather than an exception, and "embeddedimage" is handled as
            // video.
            switch (probeStream.codec_type)
            {
                case "audio":
                    return probeStream.AsAudioStream();
                case "video":
                case "embeddedimage":
                    return probeStream.AsVideoStream();
                case "subtitle":
                    return probeStream.AsSubtitleStream();
                case "attachment":
                    return probeStream.AsAttachmentStream();
                default:
                    return probeStream.AsUnknownStream();
            }
        }

        public static SubtitleStream AsSubtitleStream(this ProbeStream probeStream)
        {
            var subtitleStream = new SubtitleStream();
            ProbeStreamParser.ParseStreamProperties(probeStream, subtitleStream);
            return subtitleStream;
        }

        public static VideoStream AsVideoStream(this ProbeStream probeStream)
        {
            var videoStream = new VideoStream();
            ProbeStreamParser.ParseStreamProperties(probeStream, videoStream);
            return videoStream;
        }

        public static AttachmentStream AsAttachmentStream(this ProbeStream probeStream)
        {
            var attachmentStream = new AttachmentStream();
            ProbeStreamParser.ParseStreamProperties(probeStream, attachmentStream);
            return attachmentStream;
        }

        /// <summary>
        /// Unlike the MediaStream path, unknown streams here still go through the parser.
        /// </summary>
        public static UnknownStream AsUnknownStream(this ProbeStream probeStream)
        {
            var unknownStream = new UnknownStream();
            ProbeStreamParser.ParseStreamProperties(probeStream, unknownStream);
            return unknownStream;
        }
    }
}
