// Stand-in for the server core: the last run of a scheduled task.
using System;

namespace MediaBrowser.Model.Tasks
{
    public class TaskResult
    {
        public DateTimeOffset StartTimeUtc { get; set; }

        public DateTimeOffset EndTimeUtc { get; set; }

        public TaskCompletionStatus Status { get; set; }

        public string Name { get; set; }

        public string Key { get; set; }

        public string Id { get; set; }

        public string ErrorMessage { get; set; }
    }
}
