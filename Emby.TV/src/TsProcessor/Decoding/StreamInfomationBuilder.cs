/*
 * Turns a program map table's elementary stream list into a TvChannelStreams collection with one
 * entry per PMT entry, typed from its stream_type byte and, for private data, from the descriptors
 * it carries. BuildStreamInfoCore does all of the mapping, and the public methods call it. The
 * ATSC method then replaces languages using the virtual channel's service location descriptor.
 * Each stream gets its position as Index, an Id from a stream identifier descriptor's component
 * tag, and a fallback language from the first language-specific descriptor.
 */
#pragma warning disable CS1591
using System.Collections.Generic;
using System.Linq;
using Emby.Media.Model.Containers;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Streams;
using Emby.TV.Dtv.Model.Decoding;
using Emby.TV.Dtv.Model.Descriptors;
using Emby.TV.Dtv.Model.Descriptors.Atsc;
using Emby.TV.Dtv.Model.Descriptors.Interfaces;
using Emby.TV.Dtv.Model.Tables.ProgramMap;
using Emby.TV.Dtv.Model.Tables.ServiceDescription;
using Emby.TV.Dtv.Model.Tables.VirtualChannel;

namespace Emby.TV.TsProcessor.Decoding;

public class StreamInfomationBuilder
{
    #region Requirements/setup

    private readonly DecodingContext decodingContext;

    public StreamInfomationBuilder(DecodingContext decodingContext)
    {
        this.decodingContext = decodingContext;
    }

    #endregion Requirements/setup

    public TvChannelStreams BuildStreamInfo(ProgramMapTable pmt)
    {
        return BuildStreamInfoCore(pmt);
    }

    public TvChannelStreams BuildStreamInfoDvb(ProgramMapTable pmt, ServiceDescriptionItem serviceItem)
    {
        return BuildStreamInfoCore(pmt);
    }

    public TvChannelStreams BuildStreamInfoAtsc(ProgramMapTable pmt, VirtualChannelItem vctItem)
    {
        var streamInfo = BuildStreamInfoCore(pmt);

        // Only the first service location descriptor is read. Without one, the PMT-derived result
        // is returned unchanged.
        var serviceLocationDescriptor = vctItem.Descriptors.OfType<ServiceLocationDescriptorAtsc>().FirstOrDefault();
        if (serviceLocationDescriptor != null)
        {
            foreach (var serviceLocationItem in serviceLocationDescriptor.Items)
            {
                // Streams keep their PID as the text from ElementaryPid.ToString(), so the match
                // compares that same text form. Items whose PID has no stream are skipped.
                var mediaStream = streamInfo.Streams.FirstOrDefault(e => e.Pid == serviceLocationItem.ElementaryPid.ToString());
                if (mediaStream != null)
                {
                    // Overwrites any language the PMT descriptors supplied in BuildStreamInfoCore.
                    mediaStream.Language = serviceLocationItem.LanguageCode;
                }
            }
        }

        return streamInfo;
    }

    private TvChannelStreams BuildStreamInfoCore(ProgramMapTable pmt)
    {
        var streamInfos = new List<StreamBase>();
        // Iterates by index because i becomes the stream's Index, keeping output positions aligned
        // with pmt.EsStreams.
        for (int i = 0; i < pmt.EsStreams.Count; i++)
        {
            var esInfo = pmt.EsStreams[i];

            VideoMediaTypes? streamTypeVideo = null;
            AudioMediaTypes? streamTypeAudio = null;
            SubtitleMediaTypes? streamTypeSubtitle = null;
            // Each branch below sets at most one of these. The subtitle and teletext cases build
            // the stream directly and leave all three codec values null.
            StreamBase? stream = null;

            switch (esInfo.StreamType)
            {
                case 0x01: streamTypeVideo = VideoMediaTypes.mpeg1video; break; // MPEG-1
                case 0x02: streamTypeVideo = VideoMediaTypes.mpeg2video; break; // MPEG-2
                case 0x03: streamTypeAudio = AudioMediaTypes.mp3; break; // MPEG-1 Audio
                case 0x04: streamTypeAudio = AudioMediaTypes.mp2; break; // MPEG-2 Audio

                case 0x05: break; // Private stream
                case 0x06: // Private data
                    // The descriptor checks run in this order, so an entry carrying both AC-3 and
                    // E-AC-3 descriptors is reported as ac3. If none matches, the break at the end
                    // leaves everything null and the entry becomes an UnknownStream.
                    if (esInfo.Descriptors.OfType<Ac3Descriptor>().Any()) // AC-3
                    {
                        streamTypeAudio = AudioMediaTypes.ac3;
                        break;
                    }
                    else if (esInfo.Descriptors.OfType<Eac3Descriptor>().Any()) // E-AC-3
                    {
                        streamTypeAudio = AudioMediaTypes.eac3;
                        break;
                    }
                    else if (esInfo.Descriptors.OfType<SubtitlingDescriptor>().Any()) // DVB Subtitles
                    {
                        // Only the first subtitling descriptor and its first language entry are
                        // used. If Languages is null or empty, Language and Title stay null, and
                        // the language fallback further down may still fill Language.
                        SubtitlingDescriptor.Language? subtitleLanguageInfo = esInfo.Descriptors.OfType<SubtitlingDescriptor>().First().Languages?.FirstOrDefault();
                        stream = new SubtitleStream()
                        {
                            SubtitleCodec = SubtitleMediaTypes.dvb_subtitle,
                            Pid = esInfo.ElementaryPid.ToString(),
                            Language = subtitleLanguageInfo?.Iso639LanguageCode,
                            Title = subtitleLanguageInfo?.SubtitlingType,
                        };
                        // All codec values are still null here, so the checks below do not replace
                        // this stream.
                        break;
                    }
                    else if (esInfo.Descriptors.OfType<TeletextDescriptor>().Any()) // DVB Teletext/TTX
                    {
                        TeletextDescriptor.Language? teletextLanguageInfo = esInfo.Descriptors.OfType<TeletextDescriptor>().First().Languages?.FirstOrDefault();
                        stream = new SubtitleStream()
                        {
                            SubtitleCodec = SubtitleMediaTypes.dvb_teletext,
                            Pid = esInfo.ElementaryPid.ToString(),
                            Language = teletextLanguageInfo?.Iso639LanguageCode,
                            Title = teletextLanguageInfo?.TeletextType,
                        };
                        break;
                    }
                    break;

                case 0x07: break; // 13818-1 Annex A DSM-CC
                case 0x08: break; // 13818-1 type D
                case 0x09: break; // H.222.1
                case 0x0A: break; // 13818-6 Type A
                case 0x0B: break; // 13818-6 Type B
                case 0x0C: break; // 13818-6 Type C
                case 0x0D: break; // 13818-6 Type D
                case 0x0E: break; // 13818-1 Auxiliary

                case 0x0F: streamTypeAudio = AudioMediaTypes.aac; break; // ADTS AAC
                case 0x10: streamTypeVideo = VideoMediaTypes.mpeg4; break; // MPEG-4 Visual
                case 0x11: streamTypeAudio = AudioMediaTypes.aac_latm; break; // LATM AAC
                case 0x12: break; // SL/FlexMux in PES packets
                case 0x13: break; // SL/FlexMux in 13818-6 sections
                case 0x14: break; // Synchronized Download Protocol
                case 0x15: break; // Packetized metadata
                case 0x16: break; // Sectioned metadata
                case 0x17: break; // 13818-6 reserved
                case 0x18: break; // 13818-6 reserved
                case 0x19: break; // 13818-6 reserved
                case 0x1A: break; // 13818-6 reserved
                case 0x1B: streamTypeVideo = VideoMediaTypes.h264; break; // H.264
                case 0x1C: streamTypeAudio = AudioMediaTypes.aac; break; // MPEG-4 raw audio
                case 0x1D: break; // 14496-17 Text
                case 0x1E: break; // 23002-3 Aux Video
                case 0x1F: streamTypeVideo = VideoMediaTypes.hevc; break; // SVC
                case 0x20: streamTypeVideo = VideoMediaTypes.hevc; break; // MVC
                case 0x21: break; // JPEG 2000
                case 0x22: break; // 14496 II Text
                case 0x23: break; // MPEG-H HEVC
                case 0x24: streamTypeVideo = VideoMediaTypes.hevc; break; // H.265
                case 0x25: break; // H.265 Temporal SubLayer
                case 0x26: break; // Reserved
                case 0x27: break; // Reserved
                case 0x28: break; // Reserved
                case 0x29: break; // Reserved
                case 0x2A: break; // Reserved
                case 0x2B: break; // Reserved

                case 0x7F: break; // IPMP

                case 0x81: // AC-3
                    streamTypeAudio = AudioMediaTypes.ac3;
                    break;

                case 0x86:
                    break;

                case 0x87: // E-AC-3
                    streamTypeAudio = AudioMediaTypes.eac3;
                    break;

                case 0x88:
                    break;

                case 0x89:
                    break;

                case 0x8A: // DTS
                    streamTypeAudio = AudioMediaTypes.dts;
                    break;

                default:
                    break;
            }

            // Video is checked before audio.
            if (streamTypeVideo != null)
            {
                stream = new VideoStream() { VideoCodec = streamTypeVideo.Value, Pid = esInfo.ElementaryPid.ToString() };
            }
            else if (streamTypeAudio != null)
            {
                stream = new AudioStream() { AudioCodec = streamTypeAudio.Value, Pid = esInfo.ElementaryPid.ToString() };
            }
            else if (streamTypeSubtitle != null)
            {
                stream = new SubtitleStream() { SubtitleCodec = streamTypeSubtitle.Value, Pid = esInfo.ElementaryPid.ToString() };
            }

            // Stream types that only break, such as 0x86 or anything in the default case, end up
            // here with their PID and index kept, so they still appear in the list.
            if (stream == null)
            {
                // Unsupported streams
                stream = new UnknownStream()
                {
                    Pid = esInfo.ElementaryPid.ToString(),
                };
            }

            // Id is assigned on every entry and is null without a stream identifier descriptor.
            // For example, component tag 5 gives "5".
            var streamIdentifier = esInfo.Descriptors.OfType<StreamIdentifierDescriptor>().FirstOrDefault();
            stream.Id = streamIdentifier?.ComponentTag.ToString();

            // Only fills a blank language, so a language taken from a subtitling or teletext
            // descriptor above is kept.
            if (string.IsNullOrWhiteSpace(stream.Language))
            {
                stream.Language = esInfo.Descriptors.OfType<ILanguageSpecificDescriptor>().FirstOrDefault()?.Iso639LanguageCode;
            }

            stream.Index = i;

            streamInfos.Add(stream);
        }

        // Streams are handed over in PMT order with Index matching their list position.
        var tvChannelStreams = new TvChannelStreams(streamInfos);

        return tvChannelStreams;
    }
}
