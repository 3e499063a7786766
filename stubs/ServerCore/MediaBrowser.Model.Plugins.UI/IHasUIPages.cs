// Stand-in for the server core: a plug-in that has pages.
using System.Collections.Generic;

namespace MediaBrowser.Model.Plugins.UI
{
    public interface IHasUIPages
    {
        IReadOnlyCollection<IPluginUIPageController> UIPageControllers { get; }
    }
}
