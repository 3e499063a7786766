/*
 * Supplies a task that turns canceled when the given token is canceled and otherwise never
 * completes; disposing removes the token registration.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Emby.TV.TsProcessor.Common {
	public sealed class CancellationTokenTaskSource<T> : IDisposable {
		private readonly IDisposable registration;

		public CancellationTokenTaskSource(CancellationToken cancellationToken) {
			// An already canceled token yields a canceled task without registering, which leaves
			// registration null, a case Dispose's null check allows.
			if (cancellationToken.IsCancellationRequested) {
				Task = System.Threading.Tasks.Task.FromCanceled<T>(cancellationToken);
				return;
			}
			var tcs = new TaskCompletionSource<T>();
			registration = cancellationToken.Register(() => tcs.TrySetCanceled(cancellationToken), false);
			Task = tcs.Task;
		}

		public Task<T> Task { get; private set; }

		public void Dispose() {
			registration?.Dispose();
		}
	}
}
