using System;
using System.Collections.Generic;
using System.Threading.Tasks.Dataflow;
using Emby.Media.Model.Streams;
using Emby.TV.Dtv.Model.Decoding;
using Emby.TV.Dtv.Model.Packets;
using Emby.TV.TsProcessor.DataFlow.Base;
using Emby.TV.TsProcessor.Decoding.Video;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.System;

namespace Emby.TV.TsProcessor.DataFlow.Decoders
{
    /// <summary>
    /// Reads the video PID of one program. Each PES unit goes to the video parser, whose stream info
    /// becomes the program's VideoStreamInfo; each unit start that the parser finds to be an IDR (or
    /// I picture) gets a VideoSplitPoint, which also updates the program's latest split point and
    /// average GOP duration.
    /// </summary>
    public class VideoInfoDecoder : BaseActionBlockSync<TsPacket>
    {
        private const int UnitsWithoutCaptionsLimit = 120;
        private readonly ProgramDecodingContext programDecodingContext;
        private readonly IVideoParser videoParser;
        private readonly ILogger logger;
        private readonly List<byte> pesPayload = new List<byte>();
        private ulong? lastSplitPts;
        private int gopCount;
        private int unitsParsed;
        private bool videoInfoFound;

        public VideoInfoDecoder(ProgramDecodingContext programDecodingContext, ushort videoStreamPid, ushort pmtPid, IVideoParser videoParser, IServiceRoot serviceRoot, ILogger logger)
            : base(new ExecutionDataflowBlockOptions { SingleProducerConstrained = true, EnsureOrdered = true, MaxDegreeOfParallelism = 1 }, serviceRoot, logger)
        {
            this.programDecodingContext = programDecodingContext;
            this.videoParser = videoParser;
            this.logger = logger;
            VideoStreamPid = videoStreamPid;
            PmtPid = pmtPid;
            videoParser.VideoInfoParsed += VideoParser_VideoInfoParsed;
            videoParser.EmbeddedClosedCaptionsDetected += VideoParser_EmbeddedClosedCaptionsDetected;
        }

        public ushort VideoStreamPid { get; }

        public ushort PmtPid { get; }

        /// <summary>While set, PES units go to the parser; a new PMT sets it again.</summary>
        public bool NeedParseVideoInfo { get; set; } = true;

        public void ProcessItemInternal(TsPacket tsPacket) => ProcessItemInternal(tsPacket, null, 0);

        /// <summary>The group and index let the split point check read the whole unit that starts at the packet.</summary>
        public void ProcessItemInternal(TsPacket tsPacket, TsPacketGroup packetGroup, int packetIndex)
        {
            if (tsPacket.Pid != VideoStreamPid)
            {
                return;
            }

            if (tsPacket.PayloadUnitStartIndicator)
            {
                ParsePendingUnit();
                CheckSplitPoint(tsPacket, packetGroup, packetIndex);
                if (tsPacket.PesHeader != null)
                {
                    pesPayload.AddRange(tsPacket.PayloadSpan);
                }
            }
            else if (pesPayload.Count > 0)
            {
                pesPayload.AddRange(tsPacket.PayloadSpan);
            }
        }

        /// <summary>Parses the last unit; the discovery counts as done whatever it found.</summary>
        public void FinishInput()
        {
            ParsePendingUnit();
            programDecodingContext.SetVideoInfoDiscoveryComplete();
            programDecodingContext.SetEmbeddedCaptionDetectionComplete();
        }

        protected override void ProcessItem(TsPacket item) => ProcessItemInternal(item);

        private void ParsePendingUnit()
        {
            if (pesPayload.Count == 0)
            {
                return;
            }

            if (NeedParseVideoInfo)
            {
                var data = pesPayload.ToArray();
                videoParser.Parse(data, data.Length);
                unitsParsed++;
                if (videoInfoFound && unitsParsed >= UnitsWithoutCaptionsLimit)
                {
                    programDecodingContext.SetEmbeddedCaptionDetectionComplete();
                }
            }

            pesPayload.Clear();
        }

        private void CheckSplitPoint(TsPacket tsPacket, TsPacketGroup packetGroup, int packetIndex)
        {
            if (tsPacket.PesHeader is not { HasPts: true } header)
            {
                return;
            }

            bool isIdr;
            try
            {
                // The H.264 and H.265 checks read the whole unit where the group holds it: an IDR
                // slice may follow parameter sets and SEI well past the first packet.
                isIdr = packetGroup == null ? videoParser.CheckPacketForIdr(tsPacket)
                    : videoParser is Decoding.Video.H264.H264Parser h264 ? h264.CheckPacketGroupForIdr(packetGroup, packetIndex, out _)
                    : videoParser is Decoding.Video.H265.H265Parser h265 ? h265.CheckPacketGroupForIdr(packetGroup, packetIndex)
                    : videoParser.CheckPacketForIdr(tsPacket);
            }
            catch (Exception ex)
            {
                logger.ErrorException("VideoInfoDecoder: split point check failed", ex);
                return;
            }

            if (!isIdr)
            {
                return;
            }

            var splitPoint = new VideoSplitPoint
            {
                PacketId = tsPacket.ID,
                Pts = header.Pts,
                PtsTime = TimeSpan.FromTicks((long)(header.Pts * 1000 / 9)),
            };
            tsPacket.VideoSplitPoint = splitPoint;

            if (lastSplitPts is { } last && header.Pts > last)
            {
                var gop = TimeSpan.FromTicks((long)((header.Pts - last) * 1000 / 9));
                var average = programDecodingContext.AverageGopDuration;
                gopCount++;
                programDecodingContext.AverageGopDuration = average + ((gop - average) / gopCount);
            }

            lastSplitPts = header.Pts;
            programDecodingContext.LatestSplitPoint = splitPoint;
        }

        private void VideoParser_VideoInfoParsed(object sender, VideoStream videoStream)
        {
            videoStream.Pid = VideoStreamPid.ToString();
            programDecodingContext.VideoStreamInfo = videoStream;
            if (!videoInfoFound)
            {
                videoInfoFound = true;
                programDecodingContext.SetVideoInfoDiscoveryComplete();
            }
        }

        private void VideoParser_EmbeddedClosedCaptionsDetected(object sender, EmbeddedClosedCaptionsDetectedEventArgs e)
        {
            programDecodingContext.SetEmbeddedCaptionDetectionComplete();
        }
    }
}
