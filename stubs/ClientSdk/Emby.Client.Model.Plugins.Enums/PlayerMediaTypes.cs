// Stand-in for the client app: the media types a player plays.
namespace Emby.Client.Model.Plugins.Enums
{
    public enum PlayerMediaTypes
    {
        Audio,
        Video
    }
}
