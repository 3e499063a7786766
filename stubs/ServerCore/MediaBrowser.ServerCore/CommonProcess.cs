// Stand-in for the server core: a process of the process factory, over System.Diagnostics.Process.
using System;
using System.Diagnostics;
using System.IO;
using MediaBrowser.Model.Diagnostics;

namespace MediaBrowser.ServerCore
{
    public class CommonProcess : IProcess
    {
        private readonly Process _process;

        public CommonProcess(ProcessOptions options)
        {
            _process = new Process
            {
                StartInfo = new ProcessStartInfo
                {
                    FileName = options.FileName,
                    Arguments = options.Arguments,
                    CreateNoWindow = options.CreateNoWindow,
                    UseShellExecute = options.UseShellExecute,
                    ErrorDialog = options.ErrorDialog,
                    WindowStyle = options.IsHidden ? ProcessWindowStyle.Hidden : ProcessWindowStyle.Normal,
                    RedirectStandardOutput = options.RedirectStandardOutput,
                    RedirectStandardError = options.RedirectStandardError,
                    RedirectStandardInput = options.RedirectStandardInput
                },
                EnableRaisingEvents = options.EnableRaisingEvents
            };
            _process.Exited += (s, e) => Exited?.Invoke(this, e);
        }

        public event EventHandler Exited;

        public StreamReader StandardOutput => _process.StandardOutput;

        public StreamWriter StandardInput => _process.StandardInput;

        public void Start() => _process.Start();

        public void Kill() => _process.Kill(true);

        public bool WaitForExit(int timeMs) => _process.WaitForExit(timeMs);

        public void Dispose() => _process.Dispose();
    }
}
