// Stand-in for the server core: the task manager that runs the scheduled tasks.
namespace MediaBrowser.Model.Tasks
{
    public interface ITaskManager
    {
        /// <summary>Every scheduled task with its state and last result.</summary>
        TaskInfo[] GetTasks();

        /// <summary>Starts the task unless it runs already; false for an unknown id.</summary>
        bool Execute(string id);

        /// <summary>Asks the task to stop when it runs; false for an unknown id.</summary>
        bool Cancel(string id);
    }
}
