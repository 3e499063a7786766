// Stand-in for the server core: a process started by the process factory.
using System;
using System.IO;

namespace MediaBrowser.Model.Diagnostics
{
    public interface IProcess : IDisposable
    {
        event EventHandler Exited;

        StreamReader StandardOutput { get; }

        StreamWriter StandardInput { get; }

        void Start();

        void Kill();

        bool WaitForExit(int timeMs);
    }
}
