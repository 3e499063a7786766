// Stand-in for the server core: the name and title of a plug-in's page.

namespace MediaBrowser.Model.Plugins
{
    public class PluginPageInfo
    {
        public string Name { get; set; }

        public string DisplayName { get; set; }
    }
}
