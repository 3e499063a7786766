// Stand-in for the server core: its task manager. The scheduled tasks are the parts' exports and the core's own
// library scan; each runs at most once at a time, in the background, and keeps its state, progress and last result.
// Runs start from the API, and those with a start-up trigger at start; no timers are kept.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Controller.Library;
using MediaBrowser.Model.Tasks;

namespace MediaBrowser.ServerCore
{
    public class TaskManager : ITaskManager
    {
        private readonly Lazy<List<Worker>> _workers;

        public TaskManager(ServerHost host)
        {
            _workers = new Lazy<List<Worker>>(() => host.GetExports<IScheduledTask>()
                .Append(new RefreshMediaLibraryTask(host.Resolve<ILibraryManager>()))
                .Select(t => new Worker(t, host.LogManager.GetLogger("TaskManager")))
                .ToList());
        }

        /// <summary>Runs the tasks that have a start-up trigger, one after the other.</summary>
        public void RunStartupTasks()
        {
            foreach (var worker in _workers.Value.Where(w => w.Task.GetDefaultTriggers().Any(r => r.Type == "StartupTrigger")))
            {
                worker.Start().Running.GetAwaiter().GetResult();
            }
        }

        public TaskInfo[] GetTasks() => _workers.Value.Select(w => w.GetInfo()).ToArray();

        public bool Execute(string id) => Find(id)?.Start() != null;

        public bool Cancel(string id) => Find(id)?.Cancel() != null;

        private Worker Find(string id) => _workers.Value.FirstOrDefault(w => string.Equals(w.Id, id, StringComparison.OrdinalIgnoreCase));

        private sealed class Worker
        {
            private readonly IScheduledTask _task;
            private readonly MediaBrowser.Model.Logging.ILogger _logger;
            private readonly object _lock = new object();
            private CancellationTokenSource _cancellation;
            private TaskState _state;
            private double? _progress;
            private TaskResult _lastResult;

            public Worker(IScheduledTask task, MediaBrowser.Model.Logging.ILogger logger)
            {
                _task = task;
                _logger = logger;
                Id = new Guid(MD5.HashData(Encoding.UTF8.GetBytes(task.GetType().FullName))).ToString("N");
            }

            public string Id { get; }

            public IScheduledTask Task => _task;

            /// <summary>The current or last run.</summary>
            public Task Running { get; private set; } = System.Threading.Tasks.Task.CompletedTask;

            public TaskInfo GetInfo()
            {
                var configurable = _task as IConfigurableScheduledTask;
                lock (_lock)
                {
                    // Triggers are always the task's default ones, and state and last result live
                    // only in memory, unlike the server core, which keeps each task's configured
                    // triggers and last result on disk across restarts.
                    return new TaskInfo
                    {
                        Id = Id,
                        Name = _task.Name,
                        Key = _task.Key,
                        Description = _task.Description,
                        Category = _task.Category,
                        IsHidden = configurable?.IsHidden ?? false,
                        IsEnabled = configurable?.IsEnabled ?? true,
                        State = _state,
                        CurrentProgressPercentage = _progress,
                        LastExecutionResult = _lastResult,
                        Triggers = _task.GetDefaultTriggers().ToArray()
                    };
                }
            }

            public Worker Start()
            {
                lock (_lock)
                {
                    if (_state == TaskState.Idle)
                    {
                        _cancellation = new CancellationTokenSource();
                        (_state, _progress) = (TaskState.Running, 0);
                        var token = _cancellation.Token;
                        Running = System.Threading.Tasks.Task.Run(() => Run(token));
                    }
                }

                return this;
            }

            public Worker Cancel()
            {
                lock (_lock)
                {
                    if (_state == TaskState.Running)
                    {
                        _state = TaskState.Cancelling;
                        _cancellation.Cancel();
                    }
                }

                return this;
            }

            // Progress reports come in on the thread pool, some after the run ended.
            private void SetProgress(double progress)
            {
                lock (_lock)
                {
                    if (_state != TaskState.Idle)
                    {
                        _progress = progress;
                    }
                }
            }

            private async Task Run(CancellationToken cancellationToken)
            {
                var result = new TaskResult { Id = Id, Key = _task.Key, Name = _task.Name, StartTimeUtc = DateTimeOffset.UtcNow };
                try
                {
                    await _task.Execute(cancellationToken, new Progress<double>(SetProgress)).ConfigureAwait(false);
                    result.Status = TaskCompletionStatus.Completed;
                }
                catch (OperationCanceledException) when (cancellationToken.IsCancellationRequested)
                {
                    result.Status = TaskCompletionStatus.Cancelled;
                }
                catch (Exception ex)
                {
                    _logger.ErrorException("Error in scheduled task {0}", ex, _task.Name);
                    (result.Status, result.ErrorMessage) = (TaskCompletionStatus.Failed, ex.Message);
                }

                result.EndTimeUtc = DateTimeOffset.UtcNow;
                lock (_lock)
                {
                    (_state, _progress, _lastResult) = (TaskState.Idle, null, result);
                }
            }
        }
    }
}
