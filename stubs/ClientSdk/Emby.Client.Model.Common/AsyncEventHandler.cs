// Stand-in for the client app: an event handler that returns a task.
using System.Threading.Tasks;

namespace Emby.Client.Model.Common
{
    public delegate Task AsyncEventHandler<in T>(object sender, T e);
}
