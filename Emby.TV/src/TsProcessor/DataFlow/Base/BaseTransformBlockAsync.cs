/*
 * Builds the inner TransformBlock from an asynchronous ProcessItem, so the block awaits each
 * returned task before it passes the result on.
 */
using MediaBrowser.Model.System;
using System.Threading;
using System.Threading.Tasks;
using System.Threading.Tasks.Dataflow;
using MediaBrowser.Model.Logging;

namespace Emby.TV.TsProcessor.DataFlow.Base {
	public abstract class BaseTransformBlockAsync<TInput, TOutput> : BaseTransformBlock<TInput, TOutput> {
		protected BaseTransformBlockAsync(IServiceRoot serviceRoot, ILogger logger, ExecutionDataflowBlockOptions dataflowBlockOptions, CancellationToken cancellationToken) : base(serviceRoot, logger) {
			// Writes the token into the caller's own options object, so options shared between
			// blocks end up with the last token set; a canceled token ends the block and cancels
			// Completion.
			dataflowBlockOptions.CancellationToken = cancellationToken;
			TransformBlockImplementation = new TransformBlock<TInput, TOutput>(ProcessItem, dataflowBlockOptions);
		}
		protected BaseTransformBlockAsync(IServiceRoot serviceRoot, ILogger logger, ExecutionDataflowBlockOptions dataflowBlockOptions) : this(serviceRoot, logger, dataflowBlockOptions, CancellationToken.None) {
		}

		protected sealed override TransformBlock<TInput, TOutput> TransformBlockImplementation { get; }

		protected abstract Task<TOutput> ProcessItem(TInput item);
	}
}
