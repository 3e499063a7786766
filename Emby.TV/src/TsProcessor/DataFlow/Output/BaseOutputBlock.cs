/*
 * Base class for transport-stream output stages that take packet groups one at a time through the
 * base action-block type. Every derived output gets the same ordered, single-threaded options and
 * the decoding context passed to its constructor. ProcessItem only forwards each group to the
 * ProcessItemCore that the derived output supplies.
 */
using System.Threading.Tasks;
using System.Threading.Tasks.Dataflow;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.System;
using Emby.TV.Dtv.Model.Base;
using Emby.TV.Dtv.Model.Decoding;
using Emby.TV.Dtv.Model.Packets;
using Emby.TV.TsProcessor.DataFlow.Base;

namespace Emby.TV.TsProcessor.DataFlow.Output
{
    public abstract class BaseOutputBlock : BaseActionBlockAsync<TsPacketGroup>
    {
        /// <summary>
        /// Builds a new options instance on each read, so a caller that changes the returned object
        /// doesn't alter the options later blocks receive.
        /// </summary>
        public static ExecutionDataflowBlockOptions DefaultFlowOptions =>
            new ExecutionDataflowBlockOptions
            {
                SingleProducerConstrained = true,
                EnsureOrdered = true,
                MaxDegreeOfParallelism = 1 /* must use 1, otherwise you will loose packets */
            };

        protected BaseOutputBlock(DecodingContext decodingContext, IServiceRoot serviceRoot, ILogger logger) : base(
            DefaultFlowOptions, serviceRoot, logger)
        {
            DecodingContext = decodingContext;
        }

        protected BaseOutputBlock(DecodingContext decodingContext, IServiceRoot serviceRoot, string logName = null) :
            base(DefaultFlowOptions, serviceRoot, logName)
        {
            DecodingContext = decodingContext;
        }

        protected DecodingContext DecodingContext { get; }

        protected override Task ProcessItem(TsPacketGroup item)
        {
            return ProcessItemCore(item);
        }

        protected abstract Task ProcessItemCore(TsPacketGroup packetGroup);
    }
}
