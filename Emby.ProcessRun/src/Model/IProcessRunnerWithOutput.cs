/*
 * Implemented by types that expose the result of a process run.
 */
namespace Emby.Model.ProcessRun
{
    public interface IProcessRunnerWithOutput
    {
        IProcessResult Result { get; }
    }
}
