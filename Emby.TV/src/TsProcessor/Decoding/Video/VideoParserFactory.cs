/*
 * Chooses a video parser either from a codec value or from the first video elementary stream in a
 * program map table; both overloads return null when nothing matches.
 */
using Emby.Media.Model.Enums;
using Emby.TV.Dtv.Model.Tables.ProgramMap;
using Emby.TV.TsProcessor.Decoding.Video.H264;
using Emby.TV.TsProcessor.Decoding.Video.H265;
using Emby.TV.TsProcessor.Decoding.Video.MP2Video;

namespace Emby.TV.TsProcessor.Decoding.Video;

public static class VideoParserFactory
{
    /// <summary>
    /// Only mpeg2video, h264 and hevc get a parser.
    /// </summary>
    public static IVideoParser? CreateVideoParser(VideoMediaTypes videoCodec)
    {
        return videoCodec switch
        {
            VideoMediaTypes.mpeg2video => new MP2VideoParser(),
            VideoMediaTypes.h264 => new H264Parser(),
            VideoMediaTypes.hevc => new H265Parser(),
            _ => null,
        };
    }

    /// <summary>
    /// Scans EsStreams in order and returns a parser for the first MPEG-1, MPEG-2, H.264 or H.265
    /// entry, with its PID in videoStreamPid. If there is none, it gives PID 0 and null.
    /// </summary>
    public static IVideoParser? CreateVideoParser(ProgramMapTable pmt, out ushort videoStreamPid)
    {
        foreach (var esInfo in pmt.EsStreams)
        {
            IVideoParser? videoParser = null;

            switch (esInfo.StreamType)
            {
                // MPEG-1 video shares the MPEG-2 parser.
                case 0x01:  // ISO/IEC 11172-2 Video MPEG-1
                case 0x02:  // ISO/IEC 13818-2 Video MPEG-2
                    videoParser = new MP2VideoParser();
                    break;
                case 0x1B:  // H.264
                    videoParser = new H264Parser();
                    break;
                case 0x24:  // H.265
                    videoParser = new H265Parser();
                    break;
            }

            if (videoParser != null)
            {
                videoStreamPid = esInfo.ElementaryPid;
                return videoParser;
            }
        }

        videoStreamPid = 0;
        return null;
    }
}
