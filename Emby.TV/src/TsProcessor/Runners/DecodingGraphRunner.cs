/*
 * Decodes a tuner transport stream through a dataflow chain into an output hub. The packetizer
 * feeds a packet switch, which may be followed by a bitrate analyzer and one PCR corrector, and
 * the last stage links to the hub. RunAsync waits for every stage task to finish, but stops early
 * with the hub's exception if the hub reports a failure. On any failure it cancels the shared
 * token and faults the hub. It then always completes the input, waits for the stages, awaits the
 * input and closes the output, and finally rethrows the first exception with its original stack.
 * Dispose also disposes output blocks registered on the hub and on the hubs of attached program
 * filters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading.Tasks;
using System.Threading.Tasks.Dataflow;
using Emby.TV.Dtv.Model.Decoding;
using Emby.TV.Dtv.Model.Packets;
using Emby.TV.Model.Providers.Tuners.Interfaces;
using Emby.TV.TsProcessor.DataFlow.Base;
using Emby.TV.TsProcessor.DataFlow.Input;
using Emby.TV.TsProcessor.DataFlow.Output;
using Emby.TV.TsProcessor.DataFlow.Transforms;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.System;

namespace Emby.TV.TsProcessor.Runners;

public class DecodingGraphRunner : DecodingGraphRunnerBase
{
    public DecodingGraphRunner(IServiceRoot serviceRoot, ITunerStreamSource inputSource, List<IOutputBlock> initialOutputBlocks, ILogger logger, DecodingContext decodingContext) :
        base(inputSource, logger, decodingContext, serviceRoot)
    {
        // The hub is created at construction, so OutputHub is readable before RunAsync starts and
        // is not null afterwards.
        OutputHub = new OutputHubBlock(DecodingContext, initialOutputBlocks);
    }

    public OutputHubBlock OutputHub { get; }

    public async Task RunAsync()
    {
        Logger.Debug("DecodingGraphRunner:RunAsync - Enter");

        var tasks = new List<Task> { OutputHub.Completion };
        // The failure task yields an exception. It is raced against the stages instead of being
        // added to tasks, so a hub that never fails does not keep the wait loop open.
        var outputFailureTask = OutputHub.Failure;
        ExceptionDispatchInfo? failure = null;

        try
        {
            // A runner cancelled before it starts goes straight to the failure path without
            // opening the output.
            RunnerTokenSource.Token.ThrowIfCancellationRequested();
            OutputHub.OpenOutput();

            var decodingOptions = DecodingContext.DecodingOptions;
            var pidFilter = new PacketSwitchTransform(ServiceRoot, DecodingContext, Logger,
                CreateGlobaldDecodersTarget(decodingOptions));
            tasks.Add(pidFilter.Completion);
            BaseTransformBlockSync<TsPacketGroup, TsPacketGroup> currentBlock = pidFilter;

            // The bitrate analyzer is inserted whenever either PCR correction is chosen. For
            // example, Relative with AnalyzeStreamBitrate off still gives switch, bitrate
            // analyzer, relative corrector, hub.
            if (decodingOptions.TimeCorrectionOptions.AnalyzeStreamBitrate ||
                decodingOptions.TimeCorrectionOptions.PcrCorrectionMethod != Dtv.Model.Options.Enums.PcrCorrectionMethod.None)
            {
                var bitrateAnalyzer = new BitrateAnalyzerTransform(ServiceRoot, Logger, DecodingContext);
                tasks.Add(bitrateAnalyzer.Completion);
                currentBlock.LinkTo(bitrateAnalyzer, new DataflowLinkOptions { PropagateCompletion = true });
                currentBlock = bitrateAnalyzer;
            }

            if (decodingOptions.TimeCorrectionOptions.PcrCorrectionMethod == Dtv.Model.Options.Enums.PcrCorrectionMethod.Relative)
            {
                var relativePcrCorrector = new PcrCorrectionRelativeTransform(ServiceRoot, DecodingContext, Logger, true);
                tasks.Add(relativePcrCorrector.Completion);
                currentBlock.LinkTo(relativePcrCorrector, new DataflowLinkOptions { PropagateCompletion = true });
                currentBlock = relativePcrCorrector;
            }
            else if (decodingOptions.TimeCorrectionOptions.PcrCorrectionMethod == Dtv.Model.Options.Enums.PcrCorrectionMethod.BitrateBased)
            {
                var pcrCorrection = new PcrCorrectionTransform(ServiceRoot, DecodingContext, Logger, true);
                tasks.Add(pcrCorrection.Completion);
                currentBlock.LinkTo(pcrCorrection, new DataflowLinkOptions { PropagateCompletion = true });
                currentBlock = pcrCorrection;
            }

            // Completion propagates along the whole chain, so the hub completes after the last
            // stage does.
            currentBlock.LinkTo(OutputHub, new DataflowLinkOptions { PropagateCompletion = true });

            var packetizer = new PipelinePacketizer(InputSource, pidFilter, DecodingContext, Logger);
            Logger.Debug("DecodingGraphRunner:RunAsync - SetupComplete");

            // Reading starts only after the graph is fully linked.
            tasks.Add(packetizer.ProcessStreamAsync(RunnerTokenSource.Token));

            var remainingTasks = new List<Task>(tasks);
            while (remainingTasks.Count > 0)
            {
                // Each pass races the remaining stages against the hub's failure. A hub failure
                // wins over stages still running and is rethrown at once with its captured stack.
                var completedTask = await Task.WhenAny(remainingTasks.Concat(new[] { outputFailureTask })).ConfigureAwait(false);
                if (ReferenceEquals(completedTask, outputFailureTask))
                {
                    var outputFailure = await outputFailureTask.ConfigureAwait(false);
                    ExceptionDispatchInfo.Capture(outputFailure).Throw();
                }

                // Awaiting the finished task rethrows its fault or cancellation. A clean result
                // only removes it, so the loop ends once all stages have completed.
                await completedTask.ConfigureAwait(false);
                remainingTasks.Remove(completedTask);
            }

            // A cancellation that still let every stage finish is treated as a failure.
            RunnerTokenSource.Token.ThrowIfCancellationRequested();
            Logger.Debug("GraphRunner: Pipeline drained.");
        }
        catch (Exception ex)
        {
            // When the hub has already reported a failure, that failure replaces the cancellation
            // exception, so callers see the hub's exception.
            if (ex is OperationCanceledException && outputFailureTask.Status == TaskStatus.RanToCompletion)
            {
                ex = await outputFailureTask.ConfigureAwait(false);
            }

            failure = ExceptionDispatchInfo.Capture(ex);
        }

        if (failure != null)
        {
            try
            {
                // Cancelling the shared token stops the other stages, and the hub is faulted with
                // the same exception.
                RunnerTokenSource.Cancel();
            }
            catch (Exception ex)
            {
                RecordCleanupFailure(ref failure, ex);
            }

            try
            {
                OutputHub.Fault(failure.SourceException);
            }
            catch (Exception ex)
            {
                RecordCleanupFailure(ref failure, ex);
            }
        }

        try
        {
            // The cleanup steps below run on success too. Each is guarded so that one failing step
            // cannot skip the rest.
            InputSource.Complete();
        }
        catch (Exception ex)
        {
            RecordCleanupFailure(ref failure, ex);
        }

        try
        {
            // After a failure, stages ended by the cancellation throw here. RecordCleanupFailure
            // drops those cancellation exceptions.
            await Task.WhenAll(tasks).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            RecordCleanupFailure(ref failure, ex);
        }

        try
        {
            await InputSource.Completion.ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            RecordCleanupFailure(ref failure, ex);
        }

        try
        {
            OutputHub.CloseOutput();
        }
        catch (Exception ex)
        {
            RecordCleanupFailure(ref failure, ex);
        }

        // Rethrows the first recorded exception with its original stack; a clean run returns
        // normally.
        failure?.Throw();
    }

    /// <summary>
    /// Keeps the first exception seen: if none is recorded yet, this one becomes the failure. Later
    /// cancellation exceptions and repeats of the same exception are dropped, and any other is only
    /// logged.
    /// </summary>
    private void RecordCleanupFailure(ref ExceptionDispatchInfo? failure, Exception exception)
    {
        if (failure == null)
        {
            failure = ExceptionDispatchInfo.Capture(exception);
            return;
        }

        if (exception is OperationCanceledException || ReferenceEquals(exception, failure.SourceException))
        {
            return;
        }

        Logger.ErrorException("DecodingGraphRunner cleanup failed after an earlier error.", exception);
    }

    public override void Dispose()
    {
        // The base cancels the runner token and disposes its registered disposables before the
        // output blocks are disposed.
        base.Dispose();

        if (OutputHub == null)
        {
            return;
        }

        // Collects hubs one level deep: the main hub plus the hub of each program filter
        // registered on it. For example, a main hub with outputs P (a program filter) and A, where
        // P's hub holds B, yields A, P and B, each one disposed only if it implements IDisposable.
        var hubs = OutputHub.RegisteredOutputs.Select(e => e.OutputBlock).OfType<ProgramFilterTransform>().Select(e => e.OutputHub).ToList();
        hubs.Add(OutputHub);
        var disposables = hubs.SelectMany(e => e.RegisteredOutputs).Select(e => e.OutputBlock).OfType<IDisposable>().ToList();
        foreach (var disposable in disposables)
        {
            disposable.Dispose();
        }
    }
}
