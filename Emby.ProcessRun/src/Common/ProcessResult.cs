using Emby.Model.ProcessRun;

namespace Emby.ProcessRun.Common
{
    /// <summary>
    /// Exit code and recorded output of a run. ExitCode is null while the process runs; an output
    /// is null when it was not recorded.
    /// </summary>
    public readonly struct ProcessResult : IProcessResult
    {
        public ProcessResult(int? exitCode, string standardOutput, string standardError)
        {
            ExitCode = exitCode;
            StandardOutput = standardOutput;
            StandardError = standardError;
        }

        public int? ExitCode { get; }

        public string StandardOutput { get; }

        public string StandardError { get; }
    }
}
