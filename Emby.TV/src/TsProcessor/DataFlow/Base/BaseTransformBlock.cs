/*
 * Lets a class derived from CommonBase act as a TPL Dataflow propagator and receivable source
 * block. It forwards every target, source and receive member to a TransformBlock that the derived
 * class supplies. Linking, completion, faulting and receiving therefore behave exactly as they do
 * on that inner block.
 */
using Emby.TV.Dtv.Model.Base;
using MediaBrowser.Model.System;
using System;
using System.Collections.Generic;
using System.Threading.Tasks.Dataflow;
using MediaBrowser.Model.Logging;

namespace Emby.TV.TsProcessor.DataFlow.Base {
	public abstract class BaseTransformBlock<TInput, TOutput> : CommonBase, IPropagatorBlock<TInput, TOutput>, IReceivableSourceBlock<TOutput> {
		protected BaseTransformBlock(IServiceRoot serviceRoot, ILogger logger) :base(serviceRoot, logger) { }
		protected BaseTransformBlock(IServiceRoot serviceRoot, string logName = null) : base(serviceRoot, logName) { }

		/// <summary>
		/// Completes when the inner block has finished all its items or has faulted, and carries
		/// that block's exception or cancellation.
		/// </summary>
		public System.Threading.Tasks.Task Completion => PropagatorBlockImplementation.Completion;

		/// <summary>
		/// Read on every forwarded call, so an override must return the same block each time; the
		/// Async and Sync subclasses seal it as a get-only property that is set once.
		/// </summary>
		protected abstract TransformBlock<TInput, TOutput> TransformBlockImplementation { get; }

		/// <summary>
		/// The interface view reaches OfferMessage, ConsumeMessage, ReserveMessage and
		/// ReleaseReservation, which TransformBlock implements explicitly.
		/// </summary>
		private IPropagatorBlock<TInput, TOutput> PropagatorBlockImplementation => TransformBlockImplementation;

		private IReceivableSourceBlock<TOutput> ReceivableSourceBlockImplementation => TransformBlockImplementation;

		public DataflowMessageStatus OfferMessage(DataflowMessageHeader messageHeader, TInput messageValue, ISourceBlock<TInput> source, bool consumeToAccept) {
			return PropagatorBlockImplementation.OfferMessage(messageHeader, messageValue, source, consumeToAccept);
		}

		public void Complete() {
			PropagatorBlockImplementation.Complete();
		}

		public void Fault(Exception exception) {
			PropagatorBlockImplementation.Fault(exception);
		}

		public IDisposable LinkTo(ITargetBlock<TOutput> target, DataflowLinkOptions linkOptions) {
			return PropagatorBlockImplementation.LinkTo(target, linkOptions);
		}

		public TOutput ConsumeMessage(DataflowMessageHeader messageHeader, ITargetBlock<TOutput> target, out bool messageConsumed) {
			return PropagatorBlockImplementation.ConsumeMessage(messageHeader, target, out messageConsumed);
		}

		public bool ReserveMessage(DataflowMessageHeader messageHeader, ITargetBlock<TOutput> target) {
			return PropagatorBlockImplementation.ReserveMessage(messageHeader, target);
		}

		public void ReleaseReservation(DataflowMessageHeader messageHeader, ITargetBlock<TOutput> target) {
			PropagatorBlockImplementation.ReleaseReservation(messageHeader, target);
		}

		public bool TryReceive(Predicate<TOutput> filter, out TOutput item) => ReceivableSourceBlockImplementation.TryReceive(filter, out item);

		public bool TryReceiveAll(out IList<TOutput> items) => ReceivableSourceBlockImplementation.TryReceiveAll(out items);
	}
}
