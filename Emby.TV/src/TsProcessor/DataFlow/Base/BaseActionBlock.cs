/*
 * Wraps an ActionBlock that a subclass supplies and forwards every target and completion call to
 * it. Other blocks can then link to the subclass as an ordinary dataflow target, while it keeps
 * the logging and services it gets from CommonBase. Messages, completion and faults all reach the
 * same inner block.
 */
using System;
using System.Threading.Tasks;
using System.Threading.Tasks.Dataflow;
using Emby.TV.Dtv.Model.Base;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.System;

namespace Emby.TV.TsProcessor.DataFlow.Base
{
    /// <summary>A target block over an ActionBlock that runs the subclass's ProcessItem; sibling of BaseTransformBlock.</summary>
    public abstract class BaseActionBlock<TInput> : CommonBase, ITargetBlock<TInput>
    {
        protected BaseActionBlock(IServiceRoot serviceRoot, ILogger logger)
            : base(serviceRoot, logger)
        {
        }

        protected BaseActionBlock(IServiceRoot serviceRoot, string logName = null)
            : base(serviceRoot, logName)
        {
        }

        public Task Completion => ActionBlockImplementation.Completion;

        /// <summary>
        /// Read on every forwarded call, so subclasses set it in their constructor, before the
        /// block is linked.
        /// </summary>
        protected abstract ActionBlock<TInput> ActionBlockImplementation { get; }

        public DataflowMessageStatus OfferMessage(DataflowMessageHeader messageHeader, TInput messageValue, ISourceBlock<TInput> source, bool consumeToAccept)
        {
            // The cast is needed because ActionBlock implements OfferMessage explicitly.
            return ((ITargetBlock<TInput>)ActionBlockImplementation).OfferMessage(messageHeader, messageValue, source, consumeToAccept);
        }

        public void Complete() => ActionBlockImplementation.Complete();

        /// <summary>
        /// Fault is likewise an explicit interface member on ActionBlock.
        /// </summary>
        public void Fault(Exception exception) => ((IDataflowBlock)ActionBlockImplementation).Fault(exception);
    }
}
