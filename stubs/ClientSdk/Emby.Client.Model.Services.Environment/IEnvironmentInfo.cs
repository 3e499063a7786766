// Stand-in for the client app: the service that describes the device it runs on.
namespace Emby.Client.Model.Services.Environment
{
    public interface IEnvironmentInfo
    {
    }
}
