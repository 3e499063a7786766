/*
 * Feeds the packets of the splice info PID through a section demux and queues the raw bytes of
 * each splice info section in the decoding context. Other code takes them from that queue later.
 * Packets are handled one at a time, in order.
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
    /// <summary>Queues the SCTE-35 splice info sections read from PID 2048 in the decoding context.</summary>
    public class SpliceInfoDecoder : BaseActionBlockSync<TsPacket>
    {
        private readonly SpliceDemux demux;

        public SpliceInfoDecoder(DecodingContext decodingContext, IServiceRoot serviceRoot, ILogger logger)
            : base(new ExecutionDataflowBlockOptions { SingleProducerConstrained = true, EnsureOrdered = true, MaxDegreeOfParallelism = 1 }, serviceRoot, logger)
        {
            demux = new SpliceDemux(decodingContext);
        }

        protected override void ProcessItem(TsPacket item) => demux.AddPacket(item);

        private sealed class SpliceDemux : SectionDemux
        {
            public SpliceDemux(DecodingContext decodingContext)
                : base(PidType.SpliceInfoPid, decodingContext, null)
            {
            }

            /// <summary>
            /// Tables are not used; splice info is taken section by section.
            /// </summary>
            protected override void HandleTable(BinaryTable src)
            {
            }

            protected override void HandleSection(Section section)
            {
                // TableId is compared as a byte because Section exposes a raw table id.
                if (section.TableId == (byte)TableId.SpliceInfo)
                {
                    // Each section's data is queued as is, in arrival order.
                    DecodingContext.SpliceInfoSections.Enqueue(section.Data);
                }
            }
        }
    }
}
