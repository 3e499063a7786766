/*
 * Builds the inner ActionBlock from an asynchronous ProcessItem. An item counts as handled only
 * when its returned task ends. The options passed in set parallelism, ordering and bounding.
 */
using System.Threading.Tasks;
using System.Threading.Tasks.Dataflow;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.System;

namespace Emby.TV.TsProcessor.DataFlow.Base
{
    public abstract class BaseActionBlockAsync<TInput> : BaseActionBlock<TInput>
    {
        protected BaseActionBlockAsync(ExecutionDataflowBlockOptions dataflowBlockOptions, IServiceRoot serviceRoot, ILogger logger)
            : base(serviceRoot, logger)
        {
            // The delegate is bound here in the base constructor, but it only runs once items
            // arrive. The block treats it as a Func returning Task and waits on that task.
            ActionBlockImplementation = new ActionBlock<TInput>(ProcessItem, dataflowBlockOptions);
        }

        protected BaseActionBlockAsync(ExecutionDataflowBlockOptions dataflowBlockOptions, IServiceRoot serviceRoot, string logName = null)
            : base(serviceRoot, logName)
        {
            ActionBlockImplementation = new ActionBlock<TInput>(ProcessItem, dataflowBlockOptions);
        }

        protected sealed override ActionBlock<TInput> ActionBlockImplementation { get; }

        protected abstract Task ProcessItem(TInput item);
    }
}
