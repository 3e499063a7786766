/*
 * Fans each transport packet group out to a changing set of output blocks and ties their lifetimes
 * together. Groups offered through OfferMessage go into a bounded single-threaded ActionBlock,
 * whose DispatchAsync sends each group to every active output in turn, awaiting each send before
 * the next. Outputs join through OpenOutput or AddOutputBlock and leave through RemoveOutputBlock,
 * and each one carries an OutputRegistration whose flags decide whether its later completion or
 * failure still matters. ReportFailure records the first failure, stops dispatch and faults the
 * remaining outputs. CompleteOutputsAsync, started by the constructor, completes and awaits every
 * output once the action block ends, then surfaces that failure through Completion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using System.Threading.Tasks.Dataflow;
using Emby.TV.Dtv.Model.Base;
using Emby.TV.Dtv.Model.Decoding;
using Emby.TV.Dtv.Model.Packets;

namespace Emby.TV.TsProcessor.DataFlow.Output;

public class OutputHubBlock : IOutputBlock, IOutputBlockFailureSource
{

    /// <summary>
    /// Pairs an output with the handle whose disposal marks it inactive; RemoveOutputBlock disposes
    /// it, and the hub's continuations then ignore that output's later completion or failure.
    /// </summary>
    public class RegisteredOutput
    {
        public RegisteredOutput(IDisposable linkRegistration, IOutputBlock outputBlock)
        {
            LinkRegistration = linkRegistration;
            OutputBlock = outputBlock;
        }

        public IDisposable LinkRegistration { get; }
        public IOutputBlock OutputBlock { get; }
    }

    /// <summary>
    /// Per-output flags read by ReportFailure: IsActive turns false on Dispose, and
    /// CompletionRequested is set once the hub itself is completing or failing, after which the
    /// output finishing normally no longer counts as premature.
    /// </summary>
    private sealed class OutputRegistration : IDisposable
    {
        private volatile bool isActive = true;
        public bool IsActive => isActive;
        public bool CompletionRequested { get; set; }
        public void Dispose() => isActive = false;
    }

    private readonly DecodingContext decodingContext;
    private readonly List<RegisteredOutput> registeredOutputs = new List<RegisteredOutput>();
    private readonly List<IOutputBlock> initialOutputBlocks;
    private readonly ActionBlock<TsPacketGroup> actionBlock;
    private readonly object lockObject = new object();
    /// <summary>
    /// Linked to the decoding token, so a pending SendAsync ends either on outer cancellation or
    /// when ReportFailure cancels this source.
    /// </summary>
    private readonly CancellationTokenSource dispatchCancellation;
    private readonly CancellationTokenRegistration cancellationRegistration;
    private readonly Task completion;
    /// <summary>
    /// Errors raised while cancelling or faulting outputs after the first failure; they are bundled
    /// with that failure when Completion throws.
    /// </summary>
    private readonly List<Exception> cleanupFailures = new List<Exception>();
    /// <summary>
    /// Holds only the first reported failure, because TrySetResult rejects later ones;
    /// continuations run asynchronously, so setting it inside the lock doesn't run waiters inline.
    /// </summary>
    private readonly TaskCompletionSource<Exception> failureSource =
        new TaskCompletionSource<Exception>(TaskCreationOptions.RunContinuationsAsynchronously);
    /// <summary>
    /// Set by Complete or by the first failure; from then on AddOutputBlock and OpenOutput throw.
    /// </summary>
    private bool completionRequested;
    /// <summary>
    /// Set once every output has finished; from then on ReportFailure ignores every call.
    /// </summary>
    private bool outputsFinished;

    public OutputHubBlock(DecodingContext decodingContext, List<IOutputBlock> initialOutputBlocks)
    {
        this.decodingContext = decodingContext;
        this.initialOutputBlocks = initialOutputBlocks;
        dispatchCancellation = CancellationTokenSource.CreateLinkedTokenSource(
            decodingContext.CancellationToken,
            CancellationToken.None
        );
        // Takes one group at a time, in order, with at most 50 groups buffered; once the buffer is
        // full, further offers are postponed or declined, which pushes back on the producer.
        actionBlock = new ActionBlock<TsPacketGroup>(DispatchAsync,
            new ExecutionDataflowBlockOptions
            {
                SingleProducerConstrained = true,
                EnsureOrdered = true,
                MaxDegreeOfParallelism = 1,
                BoundedCapacity = 50,
                CancellationToken = decodingContext.CancellationToken
            }
        );
        // Outer cancellation is handled like any other failure, so the outputs are faulted and
        // Completion ends with the cancellation.
        cancellationRegistration = decodingContext.CancellationToken.Register(
            () => ReportFailure(
                new OperationCanceledException(decodingContext.CancellationToken)));
        // Started at once; it waits on the action block, so it stays pending for the hub's whole
        // life.
        completion = CompleteOutputsAsync();
    }

    public Task Completion => completion;
    public bool IsOpen { get; private set; }
    public long PacketCount => decodingContext.Counters.OutputDispatcherPackets;

    /// <summary>
    /// Returns a copy taken under the lock, so callers and DispatchAsync can iterate while outputs
    /// are added or removed.
    /// </summary>
    public List<RegisteredOutput> RegisteredOutputs
    {
        get
        {
            lock (lockObject)
            {
                return registeredOutputs.ToList();
            }
        }
    }

    public List<IOutputBlock> InitialOutputBlocks => initialOutputBlocks.ToList();
    internal Task<Exception> Failure => failureSource.Task;
    Task<Exception> IOutputBlockFailureSource.Failure => Failure;

    /// <summary>
    /// Snapshots the outputs under the lock and closes them outside it. Every output is tried even
    /// if one throws, and then the first exception is rethrown with its original stack while later
    /// ones are dropped.
    /// </summary>
    public void CloseOutput()
    {
        List<IOutputBlock> outputsToClose;
        lock (lockObject)
        {
            IsOpen = false;
            outputsToClose = registeredOutputs.Select(e => e.OutputBlock).ToList();
        }
        
        Exception closeFailure = null;
        foreach (var output in outputsToClose)
        {
            try
            {
                output.CloseOutput();
            }
            catch (Exception exception)
            {
                closeFailure ??= exception;
            }
        }

        if (closeFailure is not null)
        {
            ExceptionDispatchInfo.Capture(closeFailure).Throw();
        }
    }

    /// <summary>
    /// Does nothing if the hub is already open. Initial outputs that are not yet registered are
    /// added, which also opens them; ones already registered are reopened only if closed.
    /// </summary>
    public void OpenOutput()
    {
        lock (lockObject)
        {
            if (IsOpen)
            {
                return;
            }
            if (completionRequested)
            {
                throw new InvalidOperationException("Cannot open a completed output hub.");
            }

            IsOpen = true;
        }

        if (initialOutputBlocks != null)
        {
            var alreadyRegistered = RegisteredOutputs.Select(e => e.OutputBlock).ToList();
            foreach (var outputBlock in initialOutputBlocks)
            {
                if (!alreadyRegistered.Contains(outputBlock))
                {
                    AddOutputBlock(outputBlock);
                }
                else if (!outputBlock.IsOpen)
                {
                    outputBlock.OpenOutput();
                }
            }
        }
    }
    /// <summary>
    /// The output is registered and its continuations are attached under the lock, so a concurrent
    /// ReportFailure either includes this output in its snapshot or has already set the failure,
    /// which the check below then rethrows.
    /// </summary>
    public void AddOutputBlock(IOutputBlock outputBlock)
    {
        OutputRegistration registration = null;
        try
        {
            lock (lockObject)
            {
                if (completionRequested)
                {
                    throw new InvalidOperationException("Cannot add an output after hub completion was requested.");
                }

                registration = new OutputRegistration();
                registeredOutputs.Add(new RegisteredOutput(registration, outputBlock));
                // With ExecuteSynchronously, an output that has already completed runs
                // OnOutputCompleted on this thread while the lock is held; the lock is re-entrant,
                // so ReportFailure can still take it.
                outputBlock.Completion.ContinueWith(
                    task => OnOutputCompleted(registration, task),
                    CancellationToken.None,
                    TaskContinuationOptions.ExecuteSynchronously,
                    TaskScheduler.Default);
                if (outputBlock is IOutputBlockFailureSource failureSource)
                {
                    failureSource.Failure.ContinueWith(
                        task => ReportFailure(task.Result, registration),
                        CancellationToken.None,
                        TaskContinuationOptions.ExecuteSynchronously,
                        TaskScheduler.Default);
                }
                // The hub has already failed, so the output is refused by rethrowing the recorded
                // failure; the catch below reports it again, which has no further effect.
                if (this.failureSource.Task.IsCompleted)
                {
                    ExceptionDispatchInfo.Capture(this.failureSource.Task.Result).Throw();
                }
                if (!outputBlock.IsOpen)
                {
                    outputBlock.OpenOutput();
                }
            }
        }
        catch (Exception exception)
        {
            // Once the output is registered, any error here, including a throwing OpenOutput, is
            // reported as a hub failure, which faults every registered output if no failure was
            // recorded yet.
            if (registration != null)
            {
                ReportFailure(exception);
            }

            throw;
        }
    }

    
    /// <summary>
    /// Returns false if the output isn't registered. The registration is disposed first, so the
    /// output's own completion below is not reported as a hub failure. The output is closed even if
    /// awaiting its completion throws, and that exception still reaches the caller.
    /// </summary>
    public async Task<bool> RemoveOutputBlock(IOutputBlock outputBlock)
    {
        RegisteredOutput reg;
        lock (lockObject)
        {
            reg = registeredOutputs.FirstOrDefault(e => e.OutputBlock == outputBlock);
            if (reg != null)
            {
                reg.LinkRegistration.Dispose();
                registeredOutputs.Remove(reg);
            }
        }

        if (reg is null)
        {
            return false;
        }

        try
        {
            reg.OutputBlock.Complete();
            await reg.OutputBlock.Completion.ConfigureAwait(false);
            return true;
        }
        finally
        {
            reg.OutputBlock.CloseOutput();
        }
    }

    /// <summary>
    /// Only stops intake; CompleteOutputsAsync completes the outputs after the queued groups have
    /// been dispatched.
    /// </summary>
    public void Complete()
    {
        lock (lockObject)
        {
            completionRequested = true;
        }
        actionBlock.Complete();
        
    }

    public void Fault(Exception exception)
    {
        if (exception is null)
        {
            throw new ArgumentNullException(nameof(exception));
        }
        ReportFailure(exception);
    
    }

    /// <summary>
    /// Adds to the packet counter only for groups the action block accepted; postponed or declined
    /// offers leave it unchanged.
    /// </summary>
    public DataflowMessageStatus OfferMessage(DataflowMessageHeader messageHeader,
        TsPacketGroup messageValue, ISourceBlock<TsPacketGroup> source, bool consumeToAccept)
    {
        var status = ((ITargetBlock<TsPacketGroup>)actionBlock).OfferMessage(messageHeader, messageValue, source, consumeToAccept);
        if (status == DataflowMessageStatus.Accepted)
        {
            decodingContext.Counters.OutputDispatcherPackets += messageValue.Count;
        }
        return status;
    }

    /// <summary>
    /// Every active output receives the groups in the same order. The list is a snapshot, and the
    /// IsActive check skips outputs removed after it was taken.
    /// </summary>
    private async Task DispatchAsync(TsPacketGroup packetGroup)
    {
        try
        {
            foreach (var output in RegisteredOutputs)
            {
                var registration = (OutputRegistration)output.LinkRegistration;
                if (!registration.IsActive)
                {
                    continue;
                }

                var accepted = await output.OutputBlock.SendAsync(packetGroup, dispatchCancellation.Token)
                    .ConfigureAwait(false);
                // A declined send is fatal only if ReportFailure still counts it. An output
                // removed in the meantime, or a hub whose outputs have all finished, makes it
                // return false, and dispatch moves on to the next output.
                if (!accepted)
                {
                    var failure = await GetOutputFailureAsync(output.OutputBlock).ConfigureAwait(false);
                    if (ReportFailure(failure, registration))
                    {
                        throw failure;
                    }
                }
            }
        }
        catch (Exception exception)
        {
            // Records the failure before the rethrow faults the action block, so Completion
            // reports this exception.
            ReportFailure(exception);
            throw;
        }
    }

    /// <summary>
    /// Finds why an output declined a group: its reported failure if it has one, else the exception
    /// its Completion ends with, else a generic error when it completed cleanly.
    /// </summary>
    private async Task<Exception> GetOutputFailureAsync(IOutputBlock output)
    {
        if (output is IOutputBlockFailureSource outputFailure &&
            outputFailure.Failure.Status == TaskStatus.RanToCompletion)
        {
            return outputFailure.Failure.Result;
        }
        try
        {
            await output.Completion.ConfigureAwait(false);
        }
        catch (OperationCanceledException exception)
        {
            return decodingContext.CancellationToken.IsCancellationRequested
                ? new OperationCanceledException(decodingContext.CancellationToken)
                : new InvalidOperationException("An active output was canceled unexpectedly.", exception);
        }
        catch (Exception exception)
        {
            return exception;
        }

        return new InvalidOperationException("An active output declined a transport packet group.");
    }

    /// <summary>
    /// Turns the way an output finished into a hub failure. A fault passes its first inner
    /// exception, and a cancellation counts as the hub's cancellation only when the decoding token
    /// is cancelled. A normal finish is reported as premature, so it is ignored once the hub has
    /// asked that output to complete.
    /// </summary>
    private void OnOutputCompleted(OutputRegistration registration, Task task)
    {
        if (task.IsFaulted)
        {
            ReportFailure(task.Exception.InnerException ?? task.Exception, registration);
            return;
        }
        if (task.IsCanceled)
        {
            Exception exception = decodingContext.CancellationToken.IsCancellationRequested
                ? new OperationCanceledException(decodingContext.CancellationToken)
                : new InvalidOperationException(
                    "An active output was canceled unexpectedly.",
                    new TaskCanceledException(task));
            ReportFailure(exception, registration);
            return;
        }
        ReportFailure(new InvalidOperationException(
                "An active output completed before the hub finished sending packets."),
            registration,
            premature: true);
    }

    /// <summary>
    /// Returns whether the exception counts as a hub failure. Only the call that sets failureSource
    /// does the teardown; later counted calls return true and do nothing more.
    /// </summary>
    private bool ReportFailure(Exception exception, OutputRegistration registration = null,
        bool premature = false)
    {
        List<RegisteredOutput> outputsToFault;
        lock (lockObject)
        {
            if (outputsFinished)
            {
                return false;
            }
            // Ignored when the output was removed, or when it finished normally after the hub
            // requested its completion.
            if (registration is not null &&
                (!registration.IsActive || premature && registration.CompletionRequested))
            {
                return false;
            }
            if (!failureSource.TrySetResult(exception))
            {
                return true;
            }
            // Blocks new outputs and marks every current output as completion-requested, so their
            // normal endings after the teardown below are not reported as premature.
            completionRequested = true;
            outputsToFault = registeredOutputs.ToList();
            foreach (var output in outputsToFault)
            {
                ((OutputRegistration)output.LinkRegistration).CompletionRequested = true;
            }
        }

        ((IDataflowBlock)actionBlock).Fault(exception);
        // With the action block already faulted, cancelling the token releases any SendAsync still
        // waiting on an output.
        try
        {
            dispatchCancellation.Cancel();
        }
        catch (Exception exception2)
        {
            lock (lockObject)
            {
                cleanupFailures.Add(exception2);
            }
        }
        // Each output is faulted under the lock, so a concurrent RemoveOutputBlock can't slip
        // between the IsActive check and the Fault call; if Fault throws, Complete is tried so the
        // output still ends.
        foreach (var output in outputsToFault)
        {
            lock (lockObject)
            {
                if (!((OutputRegistration)output.LinkRegistration).IsActive)
                {
                    continue;
                }
                try
                {
                    output.OutputBlock.Fault(exception);
                }
                catch (Exception faultException)
                {
                    cleanupFailures.Add(faultException);
                    try
                    {
                        output.OutputBlock.Complete();
                    }
                    catch (Exception completeException)
                    {
                        cleanupFailures.Add(completeException);
                    }
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Supplies Completion. After the action block ends, it blocks new outputs and completes them
    /// only if no failure was recorded, since failed outputs were already faulted. It then waits
    /// for all of them and throws the recorded failure, wrapped together with any cleanup errors.
    /// </summary>
    private async Task CompleteOutputsAsync()
    {
        Exception failure = null;
        try
        {
            await actionBlock.Completion.ConfigureAwait(false);
        }
        catch (Exception exception)
        {
            ReportFailure(exception);
            // ReportFailure has set failureSource by now, with this exception or an earlier one,
            // so Result returns without blocking.
            failure = failureSource.Task.Result;
        }
        List<RegisteredOutput> outputs;
        lock (lockObject)
        {
            completionRequested = true;
            outputs = registeredOutputs.ToList();
            foreach (var output in outputs)
            {
                ((OutputRegistration)output.LinkRegistration).CompletionRequested = true;
            }
        }
        if (failure is null && !failureSource.Task.IsCompleted)
        {
            try
            {
                foreach (var output in outputs)
                {
                    output.OutputBlock.Complete();
                }
            }
            catch (Exception exception)
            {
                ReportFailure(exception);
            }
        }
        try
        {
            // Waits for every output, including ones faulted by ReportFailure; their exceptions
            // only become the failure if none was recorded before.
            await Task.WhenAll(outputs.Select(output => output.OutputBlock.Completion))
                .ConfigureAwait(false);
        }
        catch (Exception exception)
        {
            ReportFailure(exception);
            failure = failureSource.Task.Result;
        }
        finally
        {
            lock (lockObject)
            {
                // From here on ReportFailure returns false, so late endings of finished outputs
                // can't record a failure afterwards.
                outputsFinished = true;
            }
            cancellationRegistration.Dispose();
            dispatchCancellation.Dispose();
        }
        // Picks up a failure that a continuation recorded while the outputs were finishing, even
        // though every await above succeeded.
        if (failure is null && failureSource.Task.IsCompleted)
        {
            failure = failureSource.Task.Result;
        }
        if (failure is not null)
        {
            lock (lockObject)
            {
                // With one failure and two cleanup errors, the AggregateException holds three
                // inner exceptions, with the failure first.
                if (cleanupFailures.Count > 0)
                {
                    failure = new AggregateException(
                        "Errors while aborting transport outputs.",
                        new[] { failure }.Concat(cleanupFailures));
                }
            }
            ExceptionDispatchInfo.Capture(failure).Throw();
        }
    }
}
