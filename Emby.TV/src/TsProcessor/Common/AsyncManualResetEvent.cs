/*
 * An awaitable manual-reset event: while it is set every wait finishes at once, and while it is
 * reset all waiters share one pending task that Set completes. Reset swaps in a fresh task only
 * when the current one has already completed, and every access to the task source goes through one
 * lock. The blocking and cancellable waits are all built on WaitAsync.
 */
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;

namespace Emby.TV.TsProcessor.Common {
	[DebuggerDisplay("Id = {Id}, IsSet = {GetStateForDebugger}")]
	[DebuggerTypeProxy(typeof(DebugView))]
	public sealed class AsyncManualResetEvent {
		private static int idSource = 0;
		private readonly object mutex;
		private readonly int id;
		private TaskCompletionSource<object> tcs;

		public AsyncManualResetEvent(bool set) {
			// Each instance takes the next value of a process-wide counter for the debugger
			// display.
			id = Interlocked.Increment(ref idSource);
			mutex = new object();

			this.tcs = TaskExtensions.CreateAsyncTaskSource<object>();
			if (set) {
				this.tcs.TrySetResult(null);
			}
		}

		public AsyncManualResetEvent() : this(false) { }

		public int Id => id;

		public bool IsSet {
			get {
				lock (mutex) {
					return tcs.Task.IsCompleted;
				}
			}
		}

		[DebuggerNonUserCode]
		private bool GetStateForDebugger => tcs.Task.IsCompleted;

		public void Reset() {
			lock (mutex) {
				// Replacing only a completed source keeps an unset event's pending task, so
				// waiters that already hold it still wake on the next Set.
				if (tcs.Task.IsCompleted) {
					tcs = TaskExtensions.CreateAsyncTaskSource<object>();
				}
			}
		}

		public void Set() {
			lock (mutex) {
				tcs.TrySetResult(null);
			}
		}

		public void Wait() {
			TaskExtensions.WaitAndUnwrapException(WaitAsync());
		}

		public void Wait(CancellationToken cancellationToken) {
			var wait = WaitAsync(CancellationToken.None);
			if (wait.IsCompleted) {
				return;
			}
			TaskExtensions.WaitAndUnwrapException(wait, cancellationToken);
		}

		public Task WaitAsync() {
			lock (mutex) {
				return tcs.Task;
			}
		}

		/// <summary>
		/// The token cancels only the returned wait and leaves the event's own task untouched; an
		/// event that is already set returns without looking at the token.
		/// </summary>
		public Task WaitAsync(CancellationToken cancellationToken) {
			var wait = WaitAsync();
			if (wait.IsCompleted) {
				return wait;
			}

			return wait.WaitAsync(cancellationToken);
		}

		[DebuggerNonUserCode]
		private sealed class DebugView {
			private readonly AsyncManualResetEvent mre;

			public DebugView(AsyncManualResetEvent mre) {
				this.mre = mre;
			}

			public Task CurrentTask => mre.tcs.Task;

			public int Id => mre.Id;

			public bool IsSet => mre.GetStateForDebugger;
		}
	}
}
