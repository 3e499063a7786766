/*
 * Describes one planned output stream and works out the codec, channel count, bitrate and sample
 * rate it will actually carry. A Codec of "copy", compared case-insensitively, means the source
 * passes through, so every getter returns the OriginalStream value, or null when OriginalStream is
 * unset. Otherwise a requested value wins and the original value is the fallback, with caps
 * applied to bitrate and sample rate.
 */
using MediaBrowser.Model.Dlna;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.Extensions;

namespace Emby.Server.MediaEncoding.Encoder
{
    public sealed class OutputStreamInfo
    {
        public string Codec { get; set; }

        public int? RequestedChannels { get; set; }

        public int? RequestedBitrate { get; set; }

        public int? RequestedSampleRate { get; set; }

        public int Index { get; set; }

        public MediaStream OriginalStream { get; set; }

        public bool IsDefault { get; set; }

        public SubtitleDeliveryMethod SubtitleDeliveryMethod { get; set; }

        public string GetActualCodec()
        {
            if (string.Equals(Codec, "copy", System.StringComparison.OrdinalIgnoreCase))
            {
                return OriginalStream?.Codec;
            }

            return Codec;
        }

        public int? GetActualChannels()
        {
            if (string.Equals(Codec, "copy", System.StringComparison.OrdinalIgnoreCase))
            {
                return OriginalStream?.Channels;
            }

            return RequestedChannels ?? OriginalStream?.Channels;
        }

        /// <summary>
        /// The channel count comes from the caller rather than from GetActualChannels. Caps apply
        /// only for video requests with known channels. For example, 6 channels and an original
        /// 640000 give min(640000, 384000) = 384000, while 2 channels cap at 192000. Audio-only
        /// requests and unknown channels are left uncapped.
        /// </summary>
        public int? GetActualBitRate(bool isVideoRequest, int? channels)
        {
            if (string.Equals(Codec, "copy", System.StringComparison.OrdinalIgnoreCase))
            {
                return OriginalStream?.BitRate;
            }

            var bitrate = RequestedBitrate ?? OriginalStream?.BitRate;

            if (bitrate.HasValue && channels.HasValue && isVideoRequest)
            {
                bitrate = channels.Value <= 2 ? System.Math.Min(bitrate.Value, 192000) : System.Math.Min(bitrate.Value, 384000);
            }

            return bitrate;
        }

        /// <summary>
        /// A requested rate is capped at 44100, so a request of 48000 yields 44100. With no request
        /// and an AC3 target, matched case-insensitively against the enum name, the source rate is
        /// sanitized and then capped at 48000. Any other case with no request returns null.
        /// </summary>
        public int? GetActualAudioSampleRate()
        {
            var targetCodec = Codec;

            if (StringHelper.EqualsIgnoreCase(targetCodec, "copy"))
            {
                return OriginalStream?.SampleRate;
            }

            if (RequestedSampleRate.HasValue)
            {
                return System.Math.Min(44100, RequestedSampleRate.Value);
            }

            if (StringHelper.EqualsIgnoreCase(targetCodec, MediaBrowser.Model.MediaInfo.AudioCodec.Ac3.ToString()))
            {
                var sampleRate = OriginalStream?.SampleRate;
                if (sampleRate.HasValue)
                {
                    sampleRate = EncodingHelpers.SanitizeSampleRate(sampleRate.Value);
                    return System.Math.Min(sampleRate.Value, 48000);
                }
            }

            return null;
        }
    }
}
