// Stand-in for the server core: its scheduled task routes (for administrators): the tasks with their state and last
// result, and starting or cancelling a run.
using System.Linq;
using MediaBrowser.Common.Extensions;
using MediaBrowser.Controller.Net;
using MediaBrowser.Model.Services;
using MediaBrowser.Model.Tasks;

namespace MediaBrowser.ServerCore
{
    [Route("/ScheduledTasks", "GET")]
    public class GetScheduledTasks : IReturn<TaskInfo[]>
    {
        public bool? IsHidden { get; set; }

        public bool? IsEnabled { get; set; }
    }

    [Route("/ScheduledTasks/{Id}", "GET")]
    public class GetScheduledTask : IReturn<TaskInfo>
    {
        public string Id { get; set; }
    }

    [Route("/ScheduledTasks/Running/{Id}", "POST")]
    public class StartScheduledTask : IReturnVoid
    {
        public string Id { get; set; }
    }

    [Route("/ScheduledTasks/Running/{Id}", "DELETE")]
    public class StopScheduledTask : IReturnVoid
    {
        public string Id { get; set; }
    }

    [Authenticated(Roles = "admin")]
    public class ScheduledTaskService : IService
    {
        private readonly ITaskManager _taskManager;

        public ScheduledTaskService(ITaskManager taskManager)
        {
            _taskManager = taskManager;
        }

        public object Get(GetScheduledTasks request)
        {
            return _taskManager.GetTasks()
                .Where(t => (!request.IsHidden.HasValue || t.IsHidden == request.IsHidden.Value) && (!request.IsEnabled.HasValue || t.IsEnabled == request.IsEnabled.Value))
                .OrderBy(t => t.Name)
                .ToArray();
        }

        public object Get(GetScheduledTask request)
        {
            return _taskManager.GetTasks().FirstOrDefault(t => t.Id == request.Id) ?? throw new ResourceNotFoundException("No scheduled task " + request.Id);
        }

        public void Post(StartScheduledTask request)
        {
            if (!_taskManager.Execute(request.Id))
            {
                throw new ResourceNotFoundException("No scheduled task " + request.Id);
            }
        }

        public void Delete(StopScheduledTask request)
        {
            if (!_taskManager.Cancel(request.Id))
            {
                throw new ResourceNotFoundException("No scheduled task " + request.Id);
            }
        }
    }
}
