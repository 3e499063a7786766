/*
 * Base for hooks attached to a process run. It stores the runner when Init is called and the
 * process when the started callback fires, and gives empty defaults for the error, output and exit
 * callbacks. Disposal through IDisposable runs the subclass Dispose first and only then clears
 * both references, so subclass cleanup can still read them.
 */
using System;
using System.Diagnostics;
using Emby.Server.MediaEncoding.ProcessRun.Extensions.Interfaces;

namespace Emby.Server.MediaEncoding.ProcessRun.Extensions
{
    public abstract class ProcessRunExtensionBase : IProcessRunExtension, IDisposable
    {
        /// <summary>
        /// Reached only through the explicit IDisposable.Dispose below, which also clears
        /// ProcessRunner and Process afterwards.
        /// </summary>
        protected abstract void Dispose();

        public ProcessRunnerExtensible ProcessRunner { get; private set; }
        public Process Process { get; private set; }

        /// <summary>
        /// Overrides should call this base so ProcessRunner is set for later callbacks.
        /// </summary>
        public virtual void Init(ProcessRunnerExtensible processRunner)
        {
            ProcessRunner = processRunner;
        }

        public virtual bool OnBeforeStartProcess(ProcessStartInfo processStartInfo)
        {
            return true;
        }

        /// <summary>
        /// Overrides should call this base, otherwise Process stays null for subclasses that read
        /// it.
        /// </summary>
        public virtual void OnProcessStarted(Process process)
        {
            Process = process;
        }

        public virtual void OnProcessError(Exception ex)
        {
        }

        public virtual void OnErrorDataReceived(string data)
        {
        }

        public virtual void OnOutputDataReceived(string data)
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
