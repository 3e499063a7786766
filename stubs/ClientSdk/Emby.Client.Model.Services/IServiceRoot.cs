// Stand-in for the client app: the root that hands its services to plug-ins.
namespace Emby.Client.Model.Services
{
    public interface IServiceRoot
    {
        T GetService<T>();
    }
}
