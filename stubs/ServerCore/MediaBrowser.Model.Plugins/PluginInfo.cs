// Stand-in for the server core: what the server tells of an installed plug-in.
namespace MediaBrowser.Model.Plugins
{
    public class PluginInfo
    {
        public string Name { get; set; }
        public string Version { get; set; }
    }
}
