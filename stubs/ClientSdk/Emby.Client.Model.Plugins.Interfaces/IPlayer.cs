// Stand-in for the client app: a player plug-in as the app lists it.
using Emby.Client.Model.Plugins.Enums;

namespace Emby.Client.Model.Plugins.Interfaces
{
    public interface IPlayer
    {
        string Id { get; }

        string Name { get; }

        PlayerMediaTypes MediaType { get; }
    }
}
