/*
 * Builds the inner ActionBlock from a synchronous ProcessItem. Each item counts as handled as soon
 * as the call returns, and the options passed in set parallelism and ordering.
 */
using System.Threading.Tasks.Dataflow;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.System;

namespace Emby.TV.TsProcessor.DataFlow.Base
{
    public abstract class BaseActionBlockSync<TInput> : BaseActionBlock<TInput>
    {
        protected BaseActionBlockSync(ExecutionDataflowBlockOptions dataflowBlockOptions, IServiceRoot serviceRoot, ILogger logger)
            : base(serviceRoot, logger)
        {
            // Binding the void ProcessItem picks the Action overload, so any exception it throws
            // faults the whole block.
            ActionBlockImplementation = new ActionBlock<TInput>(ProcessItem, dataflowBlockOptions);
        }

        protected BaseActionBlockSync(ExecutionDataflowBlockOptions dataflowBlockOptions, IServiceRoot serviceRoot, string logName = null)
            : base(serviceRoot, logName)
        {
            ActionBlockImplementation = new ActionBlock<TInput>(ProcessItem, dataflowBlockOptions);
        }

        protected sealed override ActionBlock<TInput> ActionBlockImplementation { get; }

        protected abstract void ProcessItem(TInput item);
    }
}
