// Stand-in for the server core: when a scheduled task runs.
namespace MediaBrowser.Model.Tasks
{
    public class TaskTriggerInfo
    {
        /// <summary>"StartupTrigger", "SystemEventTrigger", "DailyTrigger", "IntervalTrigger" or "WeeklyTrigger".</summary>
        public string Type { get; set; }

        public SystemEvent? SystemEvent { get; set; }
    }
}
