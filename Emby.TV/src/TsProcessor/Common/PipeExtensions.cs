/*
 * Extends PipeReader with a wait for a byte count and with a bounded copy into a PipeWriter.
 * Buffer returns once at least count bytes are buffered, with the buffer cut to exactly count
 * bytes, or once the pipe is completed or canceled, in which case it may hold fewer. The caller
 * still owns that result and must advance the reader. CopyTo moves exactly count bytes and flushes
 * after each chunk.
 */
using System;
using System.Buffers;
using System.IO.Pipelines;
using System.Threading;
using System.Threading.Tasks;

namespace Emby.TV.TsProcessor.Common {
	internal static class PipeExtensions {
		public static ValueTask<ReadResult> Buffer(this PipeReader reader, long count, CancellationToken ct) {
			if (reader.TryRead(out var result)) {
				if (result.Buffered(count)) {
					return new ValueTask<ReadResult>(result);
				}
				// Marks every byte as examined but none as consumed, so the next read waits for
				// more data instead of returning the same buffer.
				reader.AdvanceTo(result.Buffer.Start, result.Buffer.End);
			}
			return BufferAsync(reader, count, ct);
		}

		private static async ValueTask<ReadResult> BufferAsync(PipeReader reader, long count, CancellationToken ct) {
			while (true) {
				var readResult = await reader.ReadAsync(ct).ConfigureAwait(false);
				if (readResult.Buffered(count)) {
					return readResult;
				}
				reader.AdvanceTo(readResult.Buffer.Start, readResult.Buffer.End);
			}
		}

		public static async ValueTask CopyTo(this PipeReader reader, PipeWriter writer, long count, CancellationToken ct) {
			while (count > 0) {
				var readResult = await reader.ReadAsync(ct).ConfigureAwait(false);
				// A completed, empty pipe means fewer than count bytes ever arrived, so the copy
				// fails instead of waiting forever.
				if (readResult.IsCompleted && readResult.Buffer.IsEmpty) {
					reader.AdvanceTo(readResult.Buffer.Start);
					throw new InvalidOperationException("Pipe completed before all bytes were copied.");
				}
				// Only the first segment is copied on each pass, so a multi-segment buffer is
				// moved over several iterations.
				var readBuffer = readResult.Buffer.First;
				if (readBuffer.Length > count) {
					// Here count is below this segment's int length, so the cast keeps its value.
					readBuffer = readBuffer[..(int)count];
				}
				var writeBuffer = writer.GetMemory(readBuffer.Length);
				readBuffer.CopyTo(writeBuffer);
				writer.Advance(readBuffer.Length);
				reader.AdvanceTo(readResult.Buffer.GetPosition(readBuffer.Length));
				await writer.FlushAsync(ct).ConfigureAwait(false);
				count -= readBuffer.Length;
			}
		}

		private static bool Buffered(this ref ReadResult result, long count) {
			if (result.Buffer.Length >= count) {
				result = new ReadResult(result.Buffer.Slice(0, count), result.IsCanceled, result.IsCompleted);
				return true;
			}
			return result.IsCompleted || result.IsCanceled;
		}
	}
}
