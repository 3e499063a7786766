/*
 * Writes an HLS media playlist. The version, target duration and media sequence lines are always
 * written, then the enabled playlist-level tags, then each segment with its own enabled tags ahead
 * of its duration and URI. An end marker follows when enabled.
 */
using System.Text;
using Emby.Hls.Model.Playlists.Enums;
using Emby.Hls.Model.Playlists.Items;

namespace Emby.Hls.Model.Playlists
{
    public class HlsMediaPlaylist
    {
        public HlsVersion Version { get; set; } = HlsVersion.Version3;

        public HlsValueTag<int> TargetDurationTag { get; } = new();

        public HlsValueTag<long> MediaSequenceTag { get; } = new();

        public HlsTag DiscontinuityTag { get; } = new();

        public HlsTag IndependentSegmentsTag { get; } = new();

        public HlsTag EndListTag { get; } = new();

        public HlsMediaSegmentList MediaSegments { get; } = new();

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder("#EXTM3U\n").Append("#EXT-X-VERSION:").Append((int)Version).Append('\n');
            // Target duration and media sequence are written even when never set; they then show
            // 0, the default of their types.
            sb.Append("#EXT-X-TARGETDURATION:").Append(TargetDurationTag.Value).Append('\n');
            sb.Append("#EXT-X-MEDIA-SEQUENCE:").Append(MediaSequenceTag.Value).Append('\n');
            if (IndependentSegmentsTag.IsEnabled)
            {
                sb.Append("#EXT-X-INDEPENDENT-SEGMENTS\n");
            }

            if (DiscontinuityTag.IsEnabled)
            {
                sb.Append("#EXT-X-DISCONTINUITY\n");
            }

            // Segments appear in list order, and their discontinuity, date-time and gap tags come
            // before their EXTINF line.
            foreach (HlsMediaSegment segment in MediaSegments)
            {
                if (segment.DiscontinuityTag.IsEnabled)
                {
                    sb.Append("#EXT-X-DISCONTINUITY\n");
                }

                if (segment.ProgramDateTimeTag.IsEnabled)
                {
                    // The format writes milliseconds and the offset in hours and minutes, such as
                    // +01:00.
                    sb.Append("#EXT-X-PROGRAM-DATE-TIME:").Append(segment.ProgramDateTimeTag.DateTimeValue.ToString("yyyy-MM-dd'T'HH:mm:ss.fffzzz")).Append('\n');
                }

                if (segment.GapTag.IsEnabled)
                {
                    sb.Append("#EXT-X-GAP\n");
                }

                // Durations get three decimals with a dot in any culture, so 6.5 seconds becomes
                // 6.500. The comma closes the duration and leaves the title empty.
                sb.Append("#EXTINF:").Append(HlsFormat.Number(segment.ExtInfTag.Duration.TotalSeconds)).Append(",\n").Append(segment.Uri).Append('\n');
            }

            if (EndListTag.IsEnabled)
            {
                sb.Append("#EXT-X-ENDLIST\n");
            }

            return sb.ToString();
        }
    }
}
