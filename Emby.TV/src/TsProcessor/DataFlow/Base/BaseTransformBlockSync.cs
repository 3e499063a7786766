/*
 * Builds the inner TransformBlock from a synchronous ProcessItem, which runs on the block's own
 * tasks for each item; an exception from it faults the block.
 */
using MediaBrowser.Model.System;
using System.Threading;
using System.Threading.Tasks.Dataflow;
using MediaBrowser.Model.Logging;

namespace Emby.TV.TsProcessor.DataFlow.Base {
	public abstract class BaseTransformBlockSync<TInput, TOutput> : BaseTransformBlock<TInput, TOutput> {
		protected BaseTransformBlockSync(IServiceRoot serviceRoot, ILogger logger, ExecutionDataflowBlockOptions dataflowBlockOptions, CancellationToken cancellationToken) : base(serviceRoot, logger) {
			// The passed options object itself is changed here, as in the async variant, so
			// reusing it for another block carries this token along.
			dataflowBlockOptions.CancellationToken = cancellationToken;
			TransformBlockImplementation = new TransformBlock<TInput, TOutput>(ProcessItem, dataflowBlockOptions);
		}

		protected BaseTransformBlockSync(IServiceRoot serviceRoot, ILogger logger, ExecutionDataflowBlockOptions dataflowBlockOptions) : this(serviceRoot, logger, dataflowBlockOptions, CancellationToken.None) {
		}

		protected sealed override TransformBlock<TInput, TOutput> TransformBlockImplementation { get; }

		protected abstract TOutput ProcessItem(TInput item);
	}
}
