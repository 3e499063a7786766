/*
 * Feeds the packets of the NIT PID through a section demux and keeps each complete NIT in the
 * shared decoding context. It runs on a dataflow block that handles one packet at a time, in
 * order.
 */
using System.Threading.Tasks.Dataflow;
using Emby.TV.Dtv.Model.Decoding;
using Emby.TV.Dtv.Model.Packets;
using Emby.TV.Dtv.Model.Sections;
using Emby.TV.Dtv.Model.Tables;
using Emby.TV.TsProcessor.DataFlow.Base;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.System;

namespace Emby.TV.TsProcessor.DataFlow.Decoders
{
    /// <summary>Keeps the network information tables read from PID 0x10 in the decoding context, by network id.</summary>
    public class NitDecoder : BaseActionBlockSync<TsPacket>
    {
        private readonly NitDemux demux;

        public NitDecoder(DecodingContext decodingContext, IServiceRoot serviceRoot, ILogger logger)
            : base(new ExecutionDataflowBlockOptions { SingleProducerConstrained = true, EnsureOrdered = true, MaxDegreeOfParallelism = 1 }, serviceRoot, logger)
        {
            demux = new NitDemux(decodingContext);
        }

        protected override void ProcessItem(TsPacket item) => demux.AddPacket(item);

        private sealed class NitDemux : SectionDemux
        {
            public NitDemux(DecodingContext decodingContext)
                : base(PidType.NitPid, decodingContext, null)
            {
            }

            protected override void HandleTable(BinaryTable src)
            {
                // Actual and other NITs share one dictionary keyed by the table id extension, so a
                // later table with the same key replaces the earlier one.
                if (src.TableId == TableId.NIT || src.TableId == TableId.NITOther)
                {
                    DecodingContext.NetworkInformationTables[src.TableIdExtension] = src;
                }
            }

            /// <summary>
            /// Single sections are ignored; only complete tables are kept.
            /// </summary>
            protected override void HandleSection(Section section)
            {
            }
        }
    }
}
