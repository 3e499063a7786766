/*
 * Holds the items of HLS playlists: a variant with its stream tag, and a media segment with its
 * duration, optional tags and URI. A segment list is a plain list of segments.
 */
using System.Collections.Generic;

namespace Emby.Hls.Model.Playlists.Items
{
    public class HlsVariantItem
    {
        public HlsVariantItem(long itemNumber)
        {
            ItemNumber = itemNumber;
        }

        /// <summary>
        /// Neither playlist's ToString writes ItemNumber.
        /// </summary>
        public long ItemNumber { get; }

        public HlsStreamInfTag StreamInfTag { get; } = new();
    }

    public class HlsMediaSegment
    {
        public HlsMediaSegment(long itemNumber)
        {
            ItemNumber = itemNumber;
        }

        public long ItemNumber { get; }

        /// <summary>
        /// Every tag starts disabled, and the duration starts at zero.
        /// </summary>
        public HlsExtInfTag ExtInfTag { get; } = new();

        public HlsProgramDateTimeTag ProgramDateTimeTag { get; } = new();

        public HlsTag DiscontinuityTag { get; } = new();

        public HlsTag GapTag { get; } = new();

        public string Uri { get; set; }
    }

    public class HlsMediaSegmentList : List<HlsMediaSegment>
    {
    }
}
