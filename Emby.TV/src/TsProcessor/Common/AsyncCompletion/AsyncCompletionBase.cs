/*
 * Runs a derived class's completion work once Complete is called and reports the end of that work
 * through the Completion task. When CompleteAsyncCore returns, throws or is canceled, the object
 * marks itself completed and calls Dispose(false), and only then completes the task.
 */
using Emby.TV.Model.Common;
using System;
using System.Threading.Tasks;

namespace Emby.TV.TsProcessor.Common.AsyncCompletion {
	public abstract class AsyncCompletionBase : IAsyncCompletion, IDisposable {
		private readonly TaskCompletionSource<object> tcs = new TaskCompletionSource<object>();
		private Task completionTask;
		private bool isCompletedInternal;

		public Task Completion => tcs.Task;

		protected bool IsCompletionRequested => completionTask != null;

		protected abstract Task CompleteAsyncCore();

		/// <summary>
		/// Only the first call starts the work; later calls return at once.
		/// </summary>
		public void Complete() {
			if (completionTask != null) {
				return;
			}
			completionTask = CompleteAsync();
		}

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing) {
			// Until the work has finished this throws, so callers must await Completion before
			// disposing; the internal Dispose(false) passes because the flag is set first.
			if (!isCompletedInternal) {
				throw new InvalidOperationException("Tried to dispose IAsyncCompletion object that hasn't completed");
			}
		}

		/// <summary>
		/// Cancellation counts as normal completion, while any other exception faults Completion
		/// first, so the later TrySetResult has no effect.
		/// </summary>
		private async Task CompleteAsync() {
			try {
				await CompleteAsyncCore().ConfigureAwait(false);
			}catch(OperationCanceledException) {
				// Ignore
			} catch (Exception ex) {
				tcs.TrySetException(ex);
			} finally {
				isCompletedInternal = true;
				Dispose(false);
				tcs.TrySetResult(null);
			}
		}
	}
}
