using System;

using Emby.TV.Dtv.Model.Packets;
using Emby.Media.Model.Streams;

namespace Emby.TV.TsProcessor.Decoding.Video;

/// <summary>
/// Flags indicating which, if any, captions are embedded in video packets.
/// </summary>
[Flags]
public enum EmbeddedClosedCaptionChannels
{
    /// <summary>
    /// These are flags, so a stream carrying both channels reports CCA | CCB, which is 3.
    /// </summary>
    None = 0,
    CCA = 1,
    CCB = 2    
}

/// <summary>
/// Parse takes a size apart from the array length, so only the first size bytes of data are meant
/// to be read. VideoStreamInfo holds the last parse result.
/// </summary>
public interface IVideoParser
{
    /// <summary>
    /// Event raised when the video stream info has been updated.
    /// </summary>
    event EventHandler<VideoStream> VideoInfoParsed;

    /// <summary>
    /// Event raised when embedded closed captions have been detected.
    /// </summary>
    event EventHandler<EmbeddedClosedCaptionsDetectedEventArgs> EmbeddedClosedCaptionsDetected;  

    /// <summary>
    /// Gets the last result of the parse.
    /// </summary>
    VideoStream VideoStreamInfo { get; }

    /// <summary>
    /// Parses the supplied data
    /// </summary>
    /// <param name="data">Byte array containing the data to parse.</param>
    /// <param name="size">The size of the data to parse.</param>
    /// <returns>True if the data was parsed.</returns>
    bool Parse(byte[] data, int size);

    /// <summary>
    /// Checks a packet to see if it contains an IDR.
    /// </summary>
    /// <param name="tsPacket">The packet to check.</param>
    /// <returns>True if the packet is an IDR.</returns>
    bool CheckPacketForIdr(TsPacket tsPacket);

    /// <summary>
    /// Flushes the parser to start a new image
    /// </summary>
    void Reset();
}

/// <summary>
/// Takes no arguments, so a handler learns nothing about which video finished loading.
/// </summary>
public delegate void VideoLoadingComplete();
