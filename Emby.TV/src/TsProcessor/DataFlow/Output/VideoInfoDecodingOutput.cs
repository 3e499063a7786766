/*
 * Routes transport packets to per-stream video info decoders chosen by the packet's PID. Decoders
 * are stored in a fixed array of 50 slots, filled in order with decodersCount marking the used
 * part, and a decoder is refused when its PMT PID or video stream PID is already taken.
 * Registration and the lookups take lockObj. ProcessItemCore hands each packet of a group to the
 * first decoder whose video stream PID matches, but only while the output is open.
 */
using System;
using System.Threading.Tasks;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.System;
using Emby.TV.Dtv.Model.Base;
using Emby.TV.Dtv.Model.Decoding;
using Emby.TV.Dtv.Model.Packets;
using Emby.TV.Dtv.Model.Tables;
using Emby.TV.TsProcessor.DataFlow.Decoders;

namespace Emby.TV.TsProcessor.DataFlow.Output;

public class VideoInfoDecodingOutput: BaseOutputBlock, IOutputBlock
{
    /// <summary>
    /// Only slots below decodersCount are in use; nothing in this class clears a slot once it is
    /// filled.
    /// </summary>
    private readonly VideoInfoDecoder[] videoInfoDecoders = new VideoInfoDecoder[50];
    private readonly Object lockObj = new();

    private int decodersCount;

    public VideoInfoDecodingOutput(IServiceRoot serviceRoot, ILogger logger, DecodingContext decodingContext) : base(
        decodingContext, serviceRoot,
        logger)
    {
        decodersCount = 0;
    }

    public bool IsOpen { get; private set; }
    
    public long PacketCount { get; private set; }

    public void CloseOutput()
    {
        IsOpen = false;
    }

    public void OpenOutput()
    {
        IsOpen = true;
    }

    public bool ContainsVideoPid(ushort videoStreamPid)
    {
        lock (lockObj)
        {
            for (var i = 0; i < decodersCount; i++)
            {
                var decoder = videoInfoDecoders[i];
                if (decoder != null && decoder.VideoStreamPid == videoStreamPid)
                {
                    return true;
                }
            }
        }

        return false;
    }

    public bool ContainsPmtPid(ushort pmtPid)
    {
        lock (lockObj)
        {
            for (var i = 0; i < decodersCount; i++)
            {
                var decoder = videoInfoDecoders[i];
                if (decoder != null && decoder.PmtPid == pmtPid)
                {
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Returns false without registering when an existing decoder shares either PID. For example, a
    /// decoder with PMT PID 0x100 and video PID 0x101 blocks a new one with PMT PID 0x200 and video
    /// PID 0x101.
    /// </summary>
    public bool RegisterDecoder(VideoInfoDecoder videoInfoDecoder)
    {
        lock (lockObj)
        {
            for (var i = 0; i < decodersCount; i++)
            {
                var decoder = videoInfoDecoders[i];
                if (decoder != null)
                {
                    if (decoder.PmtPid == videoInfoDecoder.PmtPid ||
                        decoder.VideoStreamPid == videoInfoDecoder.VideoStreamPid)
                    {
                        return false;
                    }
                }
            }

            videoInfoDecoders[decodersCount++] = videoInfoDecoder;
        }

        return true;
    }

    public bool TryGetByVideoStreamPid(ushort videoStreamPid, out VideoInfoDecoder videoInfoDecoder)
    {
        lock (lockObj)
        {
            for (var i = 0; i < decodersCount; i++)
            {
                var decoder = videoInfoDecoders[i];
                if (decoder != null && decoder.VideoStreamPid == videoStreamPid)
                {
                    videoInfoDecoder = decoder;
                    return true;
                }
            }
        }

        videoInfoDecoder = null;
        return false;
    }

    /// <summary>
    /// Stops at the first match, so each packet reaches at most one decoder, and PacketCount counts
    /// only packets that reached one.
    /// </summary>
    public void ProcessPacket(TsPacket tsPacket)
    {
        for (var i = 0; i < decodersCount; i++)
        {
            var decoder = videoInfoDecoders[i];
            if (decoder != null && decoder.VideoStreamPid == tsPacket.Pid)
            {
                decoder.ProcessItemInternal(tsPacket);
                PacketCount++;
                return;
            }
        }
    }

    protected override Task ProcessItemCore(TsPacketGroup packetGroup)
    {
        // Groups that arrive while the output is closed are consumed and dropped.
        if (IsOpen)
        {
            foreach (var tsPacket in packetGroup)
            {
                ProcessPacket(tsPacket);
            }
        }
        
        return Task.CompletedTask;
    }
}
