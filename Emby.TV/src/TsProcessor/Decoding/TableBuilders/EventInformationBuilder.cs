/*
 * Collects complete DVB EIT tables from the EIT PID into the decoding context, with one entry per
 * PID, table id and extension.
 */
using Emby.TV.Dtv.Model.Decoding;
using Emby.TV.Dtv.Model.Packets;
using Emby.TV.Dtv.Model.Sections;
using Emby.TV.Dtv.Model.Tables;
using MediaBrowser.Model.Logging;

namespace Emby.TV.TsProcessor.Decoding.TableBuilders
{
    /// <summary>Keeps the DVB event information tables read from PID 0x12 in the decoding context.</summary>
    public class EventInformationBuilder : SectionDemux
    {
        public EventInformationBuilder(DecodingContext decodingContext, ILogger logger)
            : base(PidType.EitPid, decodingContext, decodingContext.Counters.EpgDemuxCounters)
        {
        }

        protected override void HandleTable(BinaryTable src)
        {
            // Takes every table id from EITPresentFollowing up to 0x6F. Keying by PID, table id
            // and extension keeps each sub-table apart, and only its latest version is stored.
            if (src.TableId >= TableId.EITPresentFollowing && src.TableId <= (TableId)0x6F)
            {
                DecodingContext.EventInformationTables[(Pid, src.TableId, src.TableIdExtension)] = src;
            }
        }

        protected override void HandleSection(Section section)
        {
        }
    }
}
