/*
 * Base class for the extensions a ProcessRunnerCommon calls at each step of its process's life.
 * Init keeps the runner and OnBeforeStartProcess can cancel the start. OnProcessStarted keeps the
 * started process, and the output, error and exit callbacks follow. Disposing through IDisposable
 * runs the subclass's Dispose, then clears both references.
 */
using System;
using Emby.ProcessRun.Common;
using Emby.ProcessRun.CoreProcess;
using Emby.ProcessRun.Runners;

namespace Emby.ProcessRun.Extensions
{
    public abstract class ProcessRunExtensionBase : IDisposable
    {
        /// <summary>
        /// Subclass cleanup. It can be reached only through the explicit IDisposable.Dispose, which
        /// clears ProcessRunner and Process after it returns.
        /// </summary>
        protected abstract void Dispose();

        public ProcessRunnerCommon ProcessRunner { get; private set; }

        public ICoreProcess Process { get; private set; }

        public virtual void Init(ProcessRunnerCommon processRunner)
        {
            ProcessRunner = processRunner;
        }

        /// <summary>
        /// Returning false cancels the start.
        /// </summary>
        public virtual bool OnBeforeStartProcess(StartParams startParams)
        {
            return true;
        }

        public virtual void OnProcessStarted(ICoreProcess process)
        {
            // An override that skips the base call leaves Process null.
            Process = process;
        }

        public virtual void OnProcessError(Exception ex)
        {
        }

        public virtual void OnErrorDataReceived(ReadOnlySpan<char> data)
        {
        }

        public virtual void OnOutputDataReceived(ReadOnlySpan<char> data)
        {
        }

        public virtual void OnProcessExit(int exitCode)
        {
        }

        void IDisposable.Dispose()
        {
            Dispose();

            ProcessRunner = null;
            Process = null;
        }
    }
}
