/*
 * Sends transport stream packets that carry event (programme guide) information to table builders,
 * one packet at a time. Packets on PID 18, the DVB event information PID, all go to one shared
 * builder. Other packets flagged IsEit each get a builder for their PID, created on first use. The
 * block options allow one worker and keep input order, so each builder receives its packets in
 * stream order.
 */
using System.Collections.Concurrent;
using System.Threading.Tasks.Dataflow;
using Emby.TV.TsProcessor.DataFlow.Base;
using MediaBrowser.Model.Logging;
using Emby.TV.TsProcessor.Decoding.TableBuilders;
using Emby.TV.Dtv.Model.Decoding;
using Emby.TV.Dtv.Model.Packets;
using MediaBrowser.Model.System;


namespace Emby.TV.TsProcessor.DataFlow.Decoders
{
    public class EpgDecoder : BaseActionBlockSync<TsPacket>
    {
        private readonly DecodingContext decodingContext;
        private readonly ILogger logger;
        private readonly EventInformationBuilder eitBuilder;
        /// <summary>
        /// Keyed by PID. Entries are never removed, so there is one builder for each distinct EIT
        /// PID seen over the decoder's lifetime.
        /// </summary>
        private readonly ConcurrentDictionary<ushort, EventInformationBuilderAtsc> eitBuildersAtsc;


        public EpgDecoder(DecodingContext decodingContext, IServiceRoot serviceRoot, ILogger logger)
            : base(DefaultFlowOptions, serviceRoot, logger)
        {
            this.decodingContext = decodingContext;
            this.logger = logger;

            this.eitBuilder = new EventInformationBuilder(this.decodingContext, this.logger);
            this.eitBuildersAtsc = new ConcurrentDictionary<ushort, EventInformationBuilderAtsc>();
        }

        private static ExecutionDataflowBlockOptions DefaultFlowOptions =>
            new ExecutionDataflowBlockOptions
            {
                SingleProducerConstrained = true,
                EnsureOrdered = true,
                MaxDegreeOfParallelism = 1
            };

        protected override void ProcessItem(TsPacket newPacket)
        {
            // This check runs first and returns, so PID 18 packets never reach the per-PID
            // builders, even when IsEit is also set.
            if (newPacket.Pid == 18)
            {
                eitBuilder.AddPacket(newPacket);
                return;
            }

            if (newPacket.IsEit)
            {
                GetBuilderForPid(newPacket.Pid).AddPacket(newPacket);
            }
        }

        private EventInformationBuilderAtsc GetBuilderForPid(ushort pid)
        {
            // The factory uses the captured pid, which equals the key it is given.
            return this.eitBuildersAtsc.GetOrAdd(pid, s => new EventInformationBuilderAtsc(this.decodingContext, this.logger, pid));
        }
    }
}
