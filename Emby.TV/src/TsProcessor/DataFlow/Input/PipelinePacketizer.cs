/*
 * Reads raw transport stream bytes from a tuner source's pipe, finds the packet boundary, cuts the
 * bytes into fixed-size packets and sends them in groups to a dataflow target. ProcessStreamAsync
 * opens the source and then loops over pipe reads. Each read goes through ReadPacketGroup, which
 * calls FindSync whenever alignment is lost and hands the consumed position back to the pipe. Sync
 * state, packet numbering and byte counters live in fields across reads. At the end the reader,
 * the source and the target are completed in that order, and any failure is passed to the target
 * and rethrown.
 */
using Emby.TV.Dtv.Model.Common.Enums;
using Emby.TV.Dtv.Model.Decoding;
using Emby.TV.Dtv.Model.ElementaryStreams;
using Emby.TV.Dtv.Model.Packets;
using System;
using System.Buffers;
using System.IO.Pipelines;
using System.Threading;
using System.Threading.Tasks;
using System.Threading.Tasks.Dataflow;

using MediaBrowser.Model.Logging;
using Emby.TV.Model.Providers.Tuners.Interfaces;


namespace Emby.TV.TsProcessor.DataFlow.Input
{
    public class PipelinePacketizer
    {
        private readonly ITargetBlock<TsPacketGroup > packetTarget;
        private readonly DecodingContext decodingContext;
        private readonly ILogger logger;
        private readonly ITunerStreamSource tunerStreamSource;
        private readonly int packetSize;
        /// <summary>
        /// Set once FindSync confirms alignment. Cleared when a cut packet lacks the sync byte,
        /// which forces a new search.
        /// </summary>
        private bool isSynced;
        /// <summary>
        /// Incremented for every cut packet, including ones rejected for a bad sync byte and
        /// dropped PID 8191 packets, so forwarded ids can have gaps.
        /// </summary>
        private long packetId;
        /// <summary>
        /// Unlike isSynced and packetId, these three are not reset by ProcessStreamAsync. A second
        /// run on the same instance does not report FirstDataReceived again and does not restart
        /// byte logging.
        /// </summary>
        private bool firstDataReceived;
        private long bytesReceived;
        private long nextLimit;


        public PipelinePacketizer(ITunerStreamSource tunerStreamSource, ITargetBlock<TsPacketGroup> packetTarget, DecodingContext decodingContext, ILogger logger)
        {
            this.tunerStreamSource = tunerStreamSource;
            this.packetSize = decodingContext.TsPacketSize;
            this.packetTarget = packetTarget;
            this.decodingContext = decodingContext;
            this.logger = logger;
        }

        public async Task ProcessStreamAsync(CancellationToken cancellationToken)
        {
            isSynced = false;
            decodingContext.Counters.InputReSyncCounter = 0;
            decodingContext.Counters.PacketizerPackets = 0;
            packetId = 0;

            PipeReader? pipeReader = null;
            Exception? failure = null;

            try
            {
                cancellationToken.ThrowIfCancellationRequested();

                decodingContext.ReportStartupStage(DecodingStartupStage.BeforeOpenInput);

                // A false result becomes an exception, so it ends up faulting the packet target in
                // the cleanup below.
                if (!await tunerStreamSource.OpenInput().ConfigureAwait(false))
                {
                    throw new InvalidOperationException("The tuner stream source could not be opened.");
                }

                decodingContext.ReportStartupStage(DecodingStartupStage.InputOpened);

                pipeReader = tunerStreamSource.PipelineReader;

                while (!cancellationToken.IsCancellationRequested)
                {
                    ReadResult result = await pipeReader.ReadAsync(cancellationToken).ConfigureAwait(false);

                    // A read canceled while the token is not canceled comes from CancelPendingRead
                    // and is treated as a failure. A canceled token throws here instead and takes
                    // the graceful path.
                    if (result.IsCanceled)
                    {
                        cancellationToken.ThrowIfCancellationRequested();
                        throw new InvalidOperationException("The transport input read was canceled before the stream completed.");
                    }

                    ReadOnlySequence<byte> buffer = result.Buffer;

                    // An empty buffer is still acknowledged so the pipe can wait for more data. An
                    // empty, completed read ends the loop normally.
                    if (buffer.IsEmpty)
                    {
                        pipeReader.AdvanceTo(buffer.End);

                        if (!result.IsCompleted)
                        {
                            continue;
                        }

                        break;
                    }

                    if (!firstDataReceived)
                    {
                        logger.Info("FirstDataReceived");
                        decodingContext.ReportStartupStage(DecodingStartupStage.FirstDataReceived);
                        firstDataReceived = true;
                    }

                    bytesReceived += buffer.Length;
                    // Logs at most six times: on the first data, then as the total passes 200,000,
                    // 400,000, 600,000, 800,000 and 1,000,000 bytes. The step after 1,000,000
                    // gives 1,200,000, which is replaced by long.MaxValue and turns logging off.
                    if (bytesReceived > nextLimit)
                    {
                        logger.Debug("Bytes received: {0}", bytesReceived.ToString("N0"));
                        nextLimit += 200000;
                        if (nextLimit > 1000000)
                        {
                            nextLimit = long.MaxValue;
                        }
                    }

                    // ReadPacketGroup also advances the pipe, so buffer must not be touched after
                    // this call.
                    TsPacketGroup packetGroup = ReadPacketGroup(buffer, result, pipeReader);

                    // A read that held only partial or unsynchronised bytes yields an empty group,
                    // which is not sent.
                    if (packetGroup.Count > 0)
                    {
                        if (decodingContext.SimpleThrottleMs.HasValue)
                        {
                            await Task.Delay(decodingContext.SimpleThrottleMs.Value, cancellationToken).ConfigureAwait(false);
                        }

                        // SendAsync waits while the target is full, which holds back further
                        // reads. A false result means the target declined, and its own fault is
                        // attached as the inner exception.
                        if (!await packetTarget.SendAsync(packetGroup, cancellationToken).ConfigureAwait(false))
                        {
                            throw new InvalidOperationException("The transport packet target stopped accepting input.", packetTarget.Completion.Exception);
                        }
                        decodingContext.Counters.PacketizerPackets += packetGroup.Count;
                    }

                    // Checked after processing, so packets in the final buffer are still sent
                    // before the loop stops.
                    if (result.IsCompleted)
                    {
                        break;
                    }
                }
            }
            catch (OperationCanceledException) when (cancellationToken.IsCancellationRequested)
            {
                // Graceful pipeline shutdown is signalled by cancellation.
            }
            catch (Exception ex)
            {
                // Any other error is kept so the cleanup below can pass it on. This includes a
                // read canceled without the token.
                failure = ex;
            }
            finally
            {
                // Each cleanup step has its own try, so a failing step does not stop the next one,
                // and only the first failure is kept.
                try
                {
                    pipeReader?.Complete(failure);
                }
                catch (Exception ex)
                {
                    failure ??= ex;
                }

                try
                {
                    // The source is completed and awaited before the target, so its input has
                    // stopped before downstream is told the stream ended.
                    tunerStreamSource.Complete();
                    await tunerStreamSource.Completion.ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    failure ??= ex;
                }

                try
                {
                    // Cancellation leaves failure null, so a cancelled run completes the target
                    // instead of faulting it.
                    if (failure != null)
                    {
                        packetTarget.Fault(failure);
                    }
                    else
                    {
                        packetTarget.Complete();
                    }
                }
                catch (Exception ex)
                {
                    failure ??= ex;
                }
            }

            if (failure != null)
            {
                // Rethrows with the original stack trace once the target has been informed. The
                // summary log below runs only on success or cancellation.
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(failure).Throw();
            }

            logger.Info("PipelinePacketizer: Task completed; buffer bytes observed={0}, packet ids assigned={1}, packets forwarded={2}, input resyncs={3}.",
                        bytesReceived, packetId, decodingContext.Counters.PacketizerPackets, decodingContext.Counters.InputReSyncCounter);
        }

        /// <summary>
        /// Cuts as many whole packets as the buffer holds into a group sized by the source's batch
        /// hint. Bytes it cannot use yet stay in the pipe. AdvanceTo marks them as examined but not
        /// consumed, so the next ReadAsync waits for new data and then returns them again.
        /// </summary>
        private TsPacketGroup ReadPacketGroup(ReadOnlySequence<byte> buffer, ReadResult result, PipeReader pipeReader)
        {
            var reader = new SequenceReader<byte>(buffer);
            var returnPackets = new TsPacketGroup(tunerStreamSource.RecommendedBatchSize);

            do
            {
                if (!isSynced)
                {
                    isSynced = FindSync(ref reader, result.IsCompleted);
                }

                if (!isSynced)
                {
                    // Without sync, all but the last four packets' worth of bytes are dropped, and
                    // the rest are kept for the next search. With 188-byte packets, a 2,000-byte
                    // buffer loses 1,248 bytes and keeps 752.
                    long bytesToDiscard = Math.Min(reader.Remaining, 4L * packetSize);
                    reader.Advance(reader.Remaining - bytesToDiscard);
                    break;
                }

                if (reader.Remaining < packetSize)
                {
                    break;
                }

                byte[] newPacket = new byte[packetSize];
                // TryCopyTo does not move the reader, so it can still step by a single byte if
                // this packet turns out to be misaligned.
                reader.TryCopyTo(newPacket.AsSpan());

                TsPacket tsPacket = new TsPacket(newPacket, ++packetId);

                // A missing sync byte means alignment drifted. The reader moves one byte past the
                // bad start, and the next pass searches again with FindSync.
                if (tsPacket.SyncByte != Constants.SyncByte)
                {
                    isSynced = false;
                    decodingContext.Counters.InputReSyncCounter++;
                    reader.Advance(1);
                    continue;
                }

                reader.Advance(packetSize);

                // PID 8191 is the transport stream null packet, which is padding, so it is
                // consumed but not forwarded.
                if (tsPacket.Pid != 8191)
                {
                    returnPackets.Add(tsPacket);
                }
            }
            while (reader.Remaining >= packetSize);

            // Nothing more will arrive after a completed read, so leftover bytes are consumed to
            // let the pipe finish.
            if (result.IsCompleted && reader.Remaining > 0)
            {
                logger.Debug("PipelinePacketizer: Discarding {0} trailing bytes without a complete synchronized transport packet.", reader.Remaining);
                reader.Advance(reader.Remaining);
            }

            pipeReader.AdvanceTo(reader.Position, buffer.End);

            return returnPackets;

        }

        /// <summary>
        /// Looks for a position where the sync byte repeats every packetSize bytes, leaves the
        /// reader there and returns true. On a miss it moves to the next sync byte and tries again.
        /// It returns false when fewer than requiredBytes remain: four packets while streaming, one
        /// on the last read.
        /// </summary>
        private bool FindSync(ref SequenceReader<byte> reader, bool isCompleted)
        {
            int requiredBytes = isCompleted ? packetSize : (4 * packetSize);
            // Before each step forward, at least requiredNext bytes must remain. While streaming
            // that is one packet plus the byte to peek; on the last read, a whole packet must
            // follow the step.
            long requiredNext = isCompleted ? 2L * packetSize : (packetSize + 1L);

            try
            {
                while (reader.Remaining >= requiredBytes)
                {
                    bool syncDetected = reader.TryPeek(out byte value) && value == Constants.SyncByte;
                    long consumed = reader.Consumed;

                    // Takes up to five packet-sized steps, and each step must land on a sync byte.
                    // On the last read with fewer than two packets left no step can run, so a
                    // single sync byte is accepted.
                    for (int syncTestCount = 0;
                         syncDetected && syncTestCount <= 4 && requiredNext <= reader.Remaining;
                         syncTestCount++)
                    {
                        reader.Advance(packetSize);
                        syncDetected = reader.TryPeek(out value) && value == Constants.SyncByte;
                    }

                    // Moves back to the candidate so the caller cuts the first packet from there.
                    reader.Rewind(reader.Consumed - consumed);
                    if (syncDetected)
                    {
                        return true;
                    }

                    // Skips byte by byte to the next sync byte while more than requiredBytes
                    // remain. The outer loop then tests the new candidate.
                    while (!syncDetected && reader.Remaining > requiredBytes)
                    {
                        reader.Advance(1);
                        syncDetected = reader.TryPeek(out value) && value == Constants.SyncByte;
                    }

                    if (!syncDetected)
                    {
                        return false;
                    }
                }

                return false;
            }
            catch (Exception)
            {
                throw;
            }

        }
    }
}
