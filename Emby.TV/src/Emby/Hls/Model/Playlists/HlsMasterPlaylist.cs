/*
 * Writes an HLS master playlist: a header line and a version line, then one stream entry for each
 * enabled variant, in list order.
 */
using System.Collections.Generic;
using System.Text;
using Emby.Hls.Model.Playlists.Enums;
using Emby.Hls.Model.Playlists.Items;

namespace Emby.Hls.Model.Playlists
{
    public class HlsMasterPlaylist
    {
        public HlsVersion Version { get; set; } = HlsVersion.Version3;

        public List<HlsVariantItem> VariantItems { get; } = new();

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder("#EXTM3U\n").Append("#EXT-X-VERSION:").Append((int)Version).Append('\n');
            foreach (HlsVariantItem item in VariantItems)
            {
                // Disabled variants are left out entirely. Each variant that is written gives two
                // lines, its BANDWIDTH attribute and then its URI.
                if (item.StreamInfTag.IsEnabled)
                {
                    sb.Append("#EXT-X-STREAM-INF:BANDWIDTH=").Append(item.StreamInfTag.Bandwidth.Value).Append('\n')
                        .Append(item.StreamInfTag.Uri).Append('\n');
                }
            }

            return sb.ToString();
        }
    }
}
