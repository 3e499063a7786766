using System;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Model.Logging;

namespace Emby.TV.TsProcessor.Common
{
    public static class TaskExtensions
    {
        /// <summary>A task source whose continuations run asynchronously, so setting it never runs waiters inline.</summary>
        public static TaskCompletionSource<T> CreateAsyncTaskSource<T>()
        {
            return new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
        }

        /// <summary>Waits for the task and throws its own exception, not an AggregateException.</summary>
        public static void WaitAndUnwrapException(Task task)
        {
            task.GetAwaiter().GetResult();
        }

        /// <summary>Waits for the task until the token is cancelled; the task's own exception is thrown as it is.</summary>
        public static void WaitAndUnwrapException(Task task, CancellationToken cancellationToken)
        {
            try
            {
                task.Wait(cancellationToken);
            }
            catch (AggregateException ex) when (ex.InnerExceptions.Count == 1)
            {
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
            }
        }

        /// <summary>Lets the task run on; a failure is logged, not lost.</summary>
        public static void FireAndForget(this Task task, ILogger logger)
        {
            task.ContinueWith(
                t => logger?.ErrorException("Background task failed", t.Exception?.GetBaseException()),
                CancellationToken.None,
                TaskContinuationOptions.OnlyOnFaulted | TaskContinuationOptions.ExecuteSynchronously,
                TaskScheduler.Default);
        }
    }
}
