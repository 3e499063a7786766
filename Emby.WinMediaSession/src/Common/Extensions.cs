/*
 * Extension helpers that run an asynchronous delegate on a CoreDispatcher's thread and let the
 * caller await the delegate's own task rather than only its dispatch. They also convert between
 * integer percentages and fractions, clamped to 0..1 and 0..100.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Windows.System;
using Windows.UI.Core;

namespace Emby.WinMediaSession.Common
{
    internal static class Extensions
    {
        public static async Task<T> RunTaskAsync<T>(this CoreDispatcher dispatcher, Func<Task<T>> func, CoreDispatcherPriority priority = CoreDispatcherPriority.Normal)
        {
            var taskCompletionSource = new TaskCompletionSource<T>();

            void RunAsync()
            {
                try
                {
                    // The continuation copies the outcome of func's task into
                    // taskCompletionSource: a fault passes on the whole AggregateException,
                    // success passes the result, and anything else becomes cancellation.
                    func().ContinueWith((task, state) =>
                    {
                        if (task.Exception != null)
                        {
                            taskCompletionSource.SetException(task.Exception);
                        }
                        else if (task.IsCompletedSuccessfully)
                        {
                            taskCompletionSource.SetResult(task.Result);
                        }
                        else
                        {
                            taskCompletionSource.SetCanceled();
                        }
                    }, null, CancellationToken.None, TaskContinuationOptions.None, TaskScheduler.Current);
                }
                catch (Exception e)
                {
                    // Catches exceptions thrown synchronously by func before it hands back a task.
                    taskCompletionSource.SetException(e);
                }
            }

            // Awaiting the dispatcher call only covers running RunAsync up to the point func
            // returns its task; the next line waits for that task to finish.
            await dispatcher.RunAsync(priority, () => RunAsync());
            return await taskCompletionSource.Task;
        }

        public static async Task RunTaskAsync(this CoreDispatcher dispatcher,
            Func<Task> func, CoreDispatcherPriority priority = CoreDispatcherPriority.Normal)
        {
            await dispatcher.RunTaskAsync(async () =>
            {
                await func();
                // The value is discarded; it only lets this overload reuse the generic one.
                return false;
            }, priority);
        }

        public static double ToDoubleFraction(this int value)
        {
            // For example, 150 gives 1.5, which is clamped to 1.
            return Math.Clamp(value / 100.0, 0, 1);
        }

        public static int ToIntPercent(this double value)
        {
            // The cast truncates toward zero, so 0.257 gives 25.
            return Math.Clamp((int) (value * 100.0), 0, 100);
        }
    }
}
