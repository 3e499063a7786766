/*
 * Collects complete BATs from the SDT/BAT PID and keeps the latest one per bouquet id in the
 * decoding context.
 */
using Emby.TV.Dtv.Model.Decoding;
using Emby.TV.Dtv.Model.Packets;
using Emby.TV.Dtv.Model.Sections;
using Emby.TV.Dtv.Model.Tables;
using MediaBrowser.Model.Logging;

namespace Emby.TV.TsProcessor.Decoding.TableBuilders
{
    /// <summary>Keeps the bouquet association tables read from PID 0x11, by bouquet id.</summary>
    public class BouquetAssociationBuilder : SectionDemux
    {
        public BouquetAssociationBuilder(DecodingContext decodingContext, ILogger logger)
            : base(PidType.BatPid, decodingContext, null)
        {
        }

        protected override void HandleTable(BinaryTable src)
        {
            // SDT tables on the same PID are skipped here, and a newer table with the same
            // extension replaces the stored one.
            if (src.TableId == TableId.BAT)
            {
                DecodingContext.BouquetAssociationTables[src.TableIdExtension] = src;
            }
        }

        protected override void HandleSection(Section section)
        {
        }
    }
}
