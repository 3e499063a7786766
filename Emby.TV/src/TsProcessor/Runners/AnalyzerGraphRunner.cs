/*
 * Runs a transport stream through a one-shot analysis graph: the packetizer reads the tuner source
 * into a packet switch, and the switch's packet groups go to an action block that hands each group
 * to the analyser. The switch also receives the optional global decoders target. After a
 * one-second start delay, the runner waits for the first of the three pipeline tasks to end. It
 * cancels the shared token on a fault or a cancellation, returns on a fault, and otherwise gives
 * the remaining tasks up to sixty seconds. The input source is completed and awaited on every way
 * out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Threading.Tasks.Dataflow;
using Emby.TV.Dtv.Model.Decoding;
using Emby.TV.Dtv.Model.Packets;
using Emby.TV.Model.Providers.Tuners.Interfaces;
using Emby.TV.TsProcessor.DataFlow.Input;
using Emby.TV.TsProcessor.DataFlow.Transforms;
using Emby.TV.TsProcessor.TsAnalysis;
using MediaBrowser.Model.IO;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.System;

namespace Emby.TV.TsProcessor.Runners;

public class AnalyzerGraphRunner : DecodingGraphRunnerBase
{
    private readonly Analyser analyser;

    public AnalyzerGraphRunner(IServiceRoot serviceRoot, ITunerStreamSource inputSource, Analyser analyser, ILogger logger, IFileSystem fileSystem,
        DecodingContext decodingContext) : base(inputSource, logger, decodingContext, serviceRoot)
    {
        this.analyser = analyser;
    }

    public async Task RunAsync()
    {
        // The switch gets the global decoders target, which is null when no decoder is enabled.
        // Its groups are linked to an action block that calls the analyser for each group, one at
        // a time under default options, and the switch's completion flows on to that block.
        var pidFilter = new PacketSwitchTransform(ServiceRoot, DecodingContext, Logger,
            CreateGlobaldDecodersTarget(DecodingContext.DecodingOptions));

        // Setup analysis step
        var analyserTarget = new ActionBlock<TsPacketGroup>(a => { analyser.AnalysePackets(a); });
        // Route to Action Block
        pidFilter.LinkTo(analyserTarget, new DataflowLinkOptions { PropagateCompletion = true });

        // The packetizer is the head of the graph: it reads InputSource and feeds the switch.
        var packetizer = new PipelinePacketizer(InputSource, pidFilter, DecodingContext, Logger);

        try
        {
            var packetizerTask = packetizer.ProcessStreamAsync(RunnerTokenSource.Token);
            List<Task> tasks = new() { packetizerTask, pidFilter.Completion, analyserTarget.Completion };

            // If the runner token is cancelled during this one-second wait, the delay throws, and
            // the exception leaves RunAsync after the finally block runs.
            var delayTask = Task.Delay(1000, RunnerTokenSource.Token);
            await delayTask.ConfigureAwait(false);

            int errorCount = 0;

            try
            {
                // WhenAny returns as soon as any one of the three tasks ends, whatever its
                // outcome, so faults are found by the status checks that follow.
                await Task.WhenAny(tasks).ConfigureAwait(false);
                Logger.Debug("GraphRunner: WhenAny completed.");
            }
            catch (Exception ex)
            {
                Logger.ErrorException("AnalyzerGraphRunner", ex);
            }

            foreach (var task in tasks)
            {
                // The first fault cancels the shared runner token so the other stages stop. Each
                // faulted task's exception is logged.
                if (task.Status == TaskStatus.Faulted)
                {
                    Logger.Debug("GraphRunner: Faulted task: {0}", task.ToString());
                    if (errorCount == 0)
                    {
                        RunnerTokenSource.Cancel();
                    }

                    Logger.ErrorException("AnalyzerGraphRunner", task.Exception);

                    errorCount++;
                    if (errorCount > 20)
                    {
                        break;
                    }
                }

                // A cancelled task cancels the token only while no fault has been counted.
                // Cancellations do not raise errorCount, so they fall through to the bounded wait
                // below.
                if (task.Status == TaskStatus.Canceled)
                {
                    Logger.Debug("GraphRunner: Canceled task: {0}", task.ToString());
                    if (errorCount == 0)
                    {
                        RunnerTokenSource.Cancel();
                    }
                }
            }

            if (errorCount > 0)
            {
                Logger.Debug("GraphRunner: errorCount > 0, exiting");
                return;
            }

            try
            {
                // Only tasks still running are awaited. The sixty-second delay is not tied to the
                // runner token, so this wait ends within a minute even if a stage never completes,
                // and WhenAny does not throw when WhenAll faults.
                tasks = tasks.Where(t => t.IsCompleted == false).ToList();
                Logger.Debug("GraphRunner: Start WhenAll");
                await Task.WhenAny(Task.Delay(TimeSpan.FromSeconds(60)), Task.WhenAll(tasks)).ConfigureAwait(false);
                Logger.Debug("GraphRunner: End WhenAll");
            }
            catch (OperationCanceledException)
            {
                Logger.Debug("GraphRunner: WhenAll - OperationCanceledException");
            }
        }
        finally
        {
            Logger.Debug("GraphRunner: Cleanup 1");
            // These steps run on every exit path, including faults and the early return.
            InputSource.Complete();
            Logger.Debug("GraphRunner: Cleanup 2");
            await InputSource.Completion.ConfigureAwait(false);
            Logger.Debug("GraphRunner: Cleanup 3");
            Logger.Debug("GraphRunner: Cleanup 4");
        }
    }
}
