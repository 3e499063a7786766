/*
 * Collects disposables and disposes them in reverse order of addition when it is itself disposed;
 * adding an item it already holds is refused and returns false.
 */
using System;
using System.Collections.Generic;

namespace Emby.TV.TsProcessor.Common {
	public class StackDisposer: IDisposable {
		private readonly Stack<IDisposable> disposables = new Stack<IDisposable>();

		public bool AddDisposable(IDisposable disposable) {
			if (!disposables.Contains(disposable)) {
				disposables.Push(disposable);
				return true;
			}
			return false;
		}

		public void Dispose() {
			// Each item is popped before it is disposed, which empties the stack, so a second
			// Dispose does nothing.
			while (disposables.Count > 0) {
				var disposable = disposables.Pop();
				disposable.Dispose();
			}
		}
	}
}
