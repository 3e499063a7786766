using Emby.TV.Dtv.Model.Decoding;
using Emby.TV.Dtv.Model.Sections;
using Emby.TV.Dtv.Model.Tables;
using MediaBrowser.Model.Logging;

namespace Emby.TV.TsProcessor.Decoding.TableBuilders
{
    /// <summary>Keeps the ATSC event information tables of one EIT PID (named by the MGT) in the decoding context.</summary>
    public class EventInformationBuilderAtsc : SectionDemux
    {
        public EventInformationBuilderAtsc(DecodingContext decodingContext, ILogger logger, ushort pid)
            : base(pid, decodingContext, decodingContext.Counters.EpgDemuxCounters)
        {
        }

        protected override void HandleTable(BinaryTable src)
        {
            if (src.TableId == TableId.EITAtsc)
            {
                DecodingContext.EventInformationTables[(Pid, src.TableId, src.TableIdExtension)] = src;
            }
        }

        protected override void HandleSection(Section section)
        {
        }
    }
}
