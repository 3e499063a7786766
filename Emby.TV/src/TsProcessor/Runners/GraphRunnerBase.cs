/*
 * Holds what every graph runner shares: the tuner input source, the logger and a cancellation
 * token source supplied by the caller, plus a disposer whose items are released on Dispose.
 */
using System;
using System.Threading;
using Emby.TV.Dtv.Model.Base;
using Emby.TV.Model.Providers.Tuners.Interfaces;
using Emby.TV.TsProcessor.Common;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.System;

namespace Emby.TV.TsProcessor.Runners;

public abstract class GraphRunnerBase : CommonBase, IDisposable
{
    private StackDisposer disposer = new();

    protected GraphRunnerBase(IServiceRoot serviceRoot, ITunerStreamSource inputSource, ILogger logger, CancellationTokenSource cancellationTokenSource) : base(serviceRoot,
        logger)
    {
        Logger = logger;
        InputSource = inputSource;
        RunnerTokenSource = cancellationTokenSource;
    }

    public ITunerStreamSource InputSource { get; }
    public CancellationTokenSource RunnerTokenSource { get; }
    protected ILogger Logger { get; }

    /// <summary>
    /// Returns false only when no token source is present; otherwise it cancels and returns true.
    /// </summary>
    public bool Cancel()
    {
        var cts = RunnerTokenSource;

        if (cts is not null)
        {
            cts.Cancel();
            return true;
        }

        return false;
    }

    /// <summary>
    /// Cancels the shared token, then disposes the registered items. Clearing the disposer makes a
    /// second Dispose skip that step.
    /// </summary>
    public virtual void Dispose()
    {
        RunnerTokenSource?.Cancel();
        disposer?.Dispose();
        disposer = null;
    }

    /// <summary>
    /// Must be called before Dispose, which clears the disposer; the result is whatever the
    /// disposer returns.
    /// </summary>
    protected bool AddDisposable(IDisposable disposable)
    {
        return disposer.AddDisposable(disposable);
    }
}
