// Stand-in for the client app: the kinds of plug-in it hosts.
namespace Emby.Client.Model.Plugins.Enums
{
    public enum PluginTypes
    {
        HostObject,
        WinPlugin,
        Player
    }
}
