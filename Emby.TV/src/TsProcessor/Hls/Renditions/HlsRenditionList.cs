/*
 * A plain list of renditions; each segment opens one output file per entry.
 */
using System.Collections.Generic;

namespace Emby.TV.TsProcessor.Hls.Renditions
{
    public class HlsRenditionList : List<HlsRendition>
    {
    }
}
