/*
 * Turns MediaStream records into typed stream wrappers chosen by the stream's Type. Each typed
 * converter first builds the wrapper from the MediaStream and then runs
 * StreamParser.ParseStreamProperties over it, so parsed values are applied on top of whatever the
 * constructor set. AsBaseStream dispatches on the type. The plural helpers filter a sequence down
 * to one exact type and convert each match, building new wrapper objects on every call.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Emby.Media.Common.DataConversion;
using Emby.Media.Model.Streams;
using MediaBrowser.Model.Entities;

namespace Emby.Media.Common.Extensions
{
    public static class MediaStreamExtensions
    {
        /// <summary>
        /// Embedded images are converted as video streams, and unknown streams are wrapped without
        /// a parsing pass. Any Type value outside the listed cases throws
        /// InvalidEnumArgumentException.
        /// </summary>
        public static StreamBase AsBaseStream(this MediaStream mediaStream)
        {
            switch (mediaStream.Type)
            {
                case MediaStreamType.Unknown:
                    return new UnknownStream(mediaStream);
                case MediaStreamType.Audio:
                    return mediaStream.AsAudioStream();
                case MediaStreamType.Video:
                case MediaStreamType.EmbeddedImage:
                    return mediaStream.AsVideoStream();
                case MediaStreamType.Subtitle:
                    return mediaStream.AsSubtitleStream();
                case MediaStreamType.Attachment:
                    return mediaStream.AsAttachmentStream();
                default:
                    throw new InvalidEnumArgumentException(nameof(mediaStream), (int) mediaStream.Type,
                        typeof(MediaStreamType));
            }
        }

        public static VideoStream AsVideoStream(this MediaStream mediaStream)
        {
            var videoStream = new VideoStream(mediaStream);
            StreamParser.ParseStreamProperties(mediaStream, videoStream);
            return videoStream;
        }

        public static AudioStream AsAudioStream(this MediaStream mediaStream)
        {
            var audioStream = new AudioStream(mediaStream);
            StreamParser.ParseStreamProperties(mediaStream, audioStream);
            return audioStream;
        }

        public static SubtitleStream AsSubtitleStream(this MediaStream mediaStream)
        {
            var subtitleStream = new SubtitleStream(mediaStream);
            StreamParser.ParseStreamProperties(mediaStream, subtitleStream);
            return subtitleStream;
        }

        public static AttachmentStream AsAttachmentStream(this MediaStream mediaStream)
        {
            var attachmentStream = new AttachmentStream(mediaStream);
            StreamParser.ParseStreamProperties(mediaStream, attachmentStream);
            return attachmentStream;
        }

        /// <summary>
        /// Matches only MediaStreamType.Video, so embedded images are left out here even though
        /// AsBaseStream treats them as video. The list is built eagerly and then wrapped read-only.
        /// </summary>
        public static ReadOnlyCollection<VideoStream> VideoStreams(this IEnumerable<MediaStream> mediaStreams) =>
            mediaStreams.Where(e => e.Type == MediaStreamType.Video).Select(AsVideoStream).ToList().AsReadOnly();

        public static ReadOnlyCollection<AudioStream> AudioStreams(this IEnumerable<MediaStream> mediaStreams) =>
            mediaStreams.Where(e => e.Type == MediaStreamType.Audio).Select(AsAudioStream).ToList().AsReadOnly();

        public static ReadOnlyCollection<SubtitleStream> SubtitleStreams(this IEnumerable<MediaStream> mediaStreams) =>
            mediaStreams.Where(e => e.Type == MediaStreamType.Subtitle).Select(AsSubtitleStream).ToList().AsReadOnly();
        
        public static ReadOnlyCollection<AttachmentStream> AttachmentStreams(this IEnumerable<MediaStream> mediaStreams) =>
            mediaStreams.Where(e => e.Type == MediaStreamType.Attachment).Select(AsAttachmentStream).ToList().AsReadOnly();
        
        /// <summary>
        /// Returns null unless both Width and Height are set; a width of 1920 and a height of 1080
        /// gives Size(1920, 1080).
        /// </summary>
        public static System.Drawing.Size? GetSize(this MediaStream mediaStream) => mediaStream.Width != null && mediaStream.Height != null ? new System.Drawing.Size(mediaStream.Width.GetValueOrDefault(), mediaStream.Height.GetValueOrDefault()) : (System.Drawing.Size?)null;
    }
}
