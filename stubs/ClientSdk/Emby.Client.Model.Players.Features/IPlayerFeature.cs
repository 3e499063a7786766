// Stand-in for the client app: a feature that a player registers.
namespace Emby.Client.Model.Players.Features
{
    public interface IPlayerFeature
    {
    }
}
