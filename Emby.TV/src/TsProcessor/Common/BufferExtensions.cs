/*
 * Exposes the array segment behind a Memory or ReadOnlyMemory buffer and throws
 * InvalidOperationException when the memory is not backed by a managed array.
 */
using System;
using System.Runtime.InteropServices;

namespace Emby.TV.TsProcessor.Common {
	public static class BufferExtensions {
		public static ArraySegment<byte> GetArray(this Memory<byte> memory) {
			// Memory converts implicitly to ReadOnlyMemory, so both overloads share one check.
			return GetArray((ReadOnlyMemory<byte>)memory);
		}

		public static ArraySegment<byte> GetArray(this ReadOnlyMemory<byte> memory) {
			if (!MemoryMarshal.TryGetArray(memory, out var result)) {
				throw new InvalidOperationException("Buffer backed by array was expected");
			}
			return result;
		}
	}
}
