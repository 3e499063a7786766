/*
 * Turns StartParams into a ProcessStartInfo that redirects all three standard streams and uses no
 * shell and no window. It then starts the process on this machine and wraps it in a
 * CoreProcessLocal. Null arguments and a null working directory become empty strings.
 */
using System.Diagnostics;
using Emby.ProcessRun.Common;
using Emby.ProcessRun.CoreProcess;

namespace Emby.ProcessRun.Targets
{
    /// <summary>
    /// Starts processes on this machine.
    /// </summary>
    public class ProcessTargetLocal
    {
        public ICoreProcess StartProcess(StartParams startParams)
        {
            // With output and error redirected, someone has to read both pipes; the runner does
            // this line by line.
            var startInfo = new ProcessStartInfo(startParams.FileName, startParams.Arguments ?? string.Empty)
            {
                WorkingDirectory = startParams.WorkingDirectory ?? string.Empty,
                UseShellExecute = false,
                CreateNoWindow = true,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                StandardOutputEncoding = startParams.StandardOutputEncoding,
            };

            // The configured values are laid over the variables the server itself inherited.
            foreach (var variable in startParams.EnvironmentVariables)
            {
                // The indexer replaces an entry that is already there, where Add would throw on a
                // duplicate name.
                startInfo.Environment[variable.Key] = variable.Value;
            }

            return new CoreProcessLocal(Process.Start(startInfo));
        }
    }
}
