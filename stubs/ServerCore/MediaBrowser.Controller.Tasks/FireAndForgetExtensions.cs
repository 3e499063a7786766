// Stand-in for the server core: runs a task without awaiting it, logging its failure.
using System.Threading.Tasks;
using MediaBrowser.Model.Logging;

namespace MediaBrowser.Controller.Tasks
{
    public static class FireAndForgetExtensions
    {
        public static void FireAndForget(this Task task, ILogger logger)
        {
            task.ContinueWith(t => logger.ErrorException("Error in background task", t.Exception), TaskContinuationOptions.OnlyOnFaulted);
        }
    }
}
