/*
 * Builds a server MediaStream from a media model stream: the fields every stream has are copied
 * first, then a switch on the stream's type fills in video, audio or subtitle fields, turning
 * enums into their first alias or name and parsing text with the invariant culture.
 */
using System.Globalization;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Streams;
using Emby.Media.Model.Types;
using MediaBrowser.Model.Entities;

namespace Emby.Media.Common.DataConversion
{
    /// <summary>
    /// The reverse of StreamParser: a media model stream as the server's MediaStream. Codec names
    /// are the enum's first alias (its name when it has none).
    /// </summary>
    public static class StreamBaseToMediaStream
    {
        public static MediaStream AsMediaStream(StreamBase stream)
        {
            var mediaStream = new MediaStream
            {
                Type = stream.StreamType,
                Index = stream.Index,
                IsDefault = stream.IsDefault,
                IsForced = stream.IsForced,
                IsExternal = stream.IsExternal,
                Title = stream.Title,
                Language = stream.Language,
                Comment = stream.Comment,
            };

            // A stream of none of the three types keeps only the shared fields.
            switch (stream)
            {
                case VideoStream video:
                    mediaStream.Codec = video.VideoCodec.GetFirstAliasOrName();
                    mediaStream.IsInterlaced = video.IsInterlaced;
                    // The bit rate in bits per second is cast to int; a missing bit rate stays
                    // null.
                    mediaStream.BitRate = (int?)video.BitRate?.bps;
                    mediaStream.Width = video.VideoSize?.Width;
                    mediaStream.Height = video.VideoSize?.Height;
                    mediaStream.AverageFrameRate = AsFloat(video.AverageFrameRate);
                    mediaStream.RealFrameRate = AsFloat(video.RealFrameRate);
                    // Written as numerator and denominator joined by a colon, e.g. 16 and 9 give
                    // "16:9"; no ratio gives null.
                    mediaStream.AspectRatio = video.AspectRatio is { } ratio ? ratio.Numerator + ":" + ratio.Denominator : null;
                    mediaStream.PixelFormat = video.PixelFormat?.ToString();
                    mediaStream.BitDepth = video.BitDepth;
                    mediaStream.RefFrames = video.RefFrames;
                    mediaStream.Profile = video.Profile;
                    // Level text must be a plain number with a dot as decimal separator; null or
                    // text such as "4.1a" does not parse and leaves Level null.
                    mediaStream.Level = double.TryParse(video.Level, NumberStyles.Float, CultureInfo.InvariantCulture, out var level) ? level : null;
                    break;
                case AudioStream audio:
                    mediaStream.Codec = audio.AudioCodec.GetFirstAliasOrName();
                    mediaStream.BitRate = (int?)audio.BitRate?.bps;
                    mediaStream.Channels = audio.Channels;
                    mediaStream.ChannelLayout = audio.ChannelLayout is { } layout ? layout.GetFirstAliasOrName() : null;
                    // The sample rate's first alias or name is used only if it reads as an
                    // integer, e.g. an alias "48000" gives 48000; a non-numeric name leaves
                    // SampleRate null.
                    mediaStream.SampleRate = audio.SampleRate is { } rate && int.TryParse(rate.GetFirstAliasOrName(), NumberStyles.Integer, CultureInfo.InvariantCulture, out var hz) ? hz : null;
                    mediaStream.Profile = audio.Profile;
                    break;
                case SubtitleStream subtitle:
                    mediaStream.Codec = subtitle.SubtitleCodec.GetFirstAliasOrName();
                    break;
            }

            return mediaStream;
        }

        /// <summary>
        /// A missing rational or one with denominator 0 gives null, so a zero denominator never
        /// reaches the conversion to double.
        /// </summary>
        private static float? AsFloat(Rational? value) => value is { Denominator: not 0 } rational ? (float)(double)rational : null;
    }
}
