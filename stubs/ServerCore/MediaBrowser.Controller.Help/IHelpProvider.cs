// Stand-in for the server core: turns a help link of a page into a full address.
using System;

namespace MediaBrowser.Controller.Help
{
    public interface IHelpProvider
    {
        Uri PrepareHelpUrl(string url);
    }
}
