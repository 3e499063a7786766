/*
 * Holds the exit code and the recorded standard output and error of a process run; ProcessResult
 * implements it.
 */
namespace Emby.Model.ProcessRun
{
    public interface IProcessResult
    {
        int? ExitCode { get; }

        string StandardOutput { get; }

        string StandardError { get; }
    }
}
