/*
 * Carries decoding state shared across components: the logger, packet size and decoder are fixed
 * at construction, while the bitrate fields can be updated later.
 */
#pragma warning disable CS1591

using Emby.TV.TsProcessor.TransportStream;
using MediaBrowser.Model.Logging;

namespace Emby.TV.TsProcessor.Decoding
{
    public class DecodingContext
    {
        public DecodingContext(ILogger logger, ushort tsPacketSize, TsDecoder decoder)
        {
            Logger = logger;
            TsPacketSize = tsPacketSize;
            Decoder = decoder;
        }

        public ILogger Logger { get; }

        public uint BitRate { get; set; }

        /// <summary>
        /// FileStreamWriter writes this many bytes of each packet.
        /// </summary>
        public ushort TsPacketSize { get; }

        public TsDecoder Decoder { get; }

        public bool BitrateValid { get; set; }
    }
}
