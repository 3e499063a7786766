// Stand-in for the client app: the kinds of file a plug-in serves (both spellings its plug-ins use).
namespace Emby.Client.Model.Plugins.Info
{
    public enum PluginFileTypes
    {
        Html,
        JavaScript,
        Script,
        StyleSheet,
        Image
    }
}
