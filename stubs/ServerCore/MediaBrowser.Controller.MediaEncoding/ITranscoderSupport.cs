// Stand-in for the server core: what the transcoder can do with subtitles.
using System;
using MediaBrowser.Model.Dlna;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.Entities;

namespace MediaBrowser.Controller.MediaEncoding
{
    public interface ITranscoderSupport
    {
        bool CanEncodeToAudioCodec(ReadOnlySpan<char> codec);

        bool CanEncodeToSubtitleCodec(ReadOnlySpan<char> codec);

        bool CanExtractSubtitles(string codec, EncodingContext encodingContext);

        bool SupportsSubtitleConversionTo(MediaSourceInfo mediaSource, MediaStream mediaStream, ReadOnlySpan<char> toCodec, EncodingContext context, SubtitleDeliveryMethod deliveryMethod);
    }
}
