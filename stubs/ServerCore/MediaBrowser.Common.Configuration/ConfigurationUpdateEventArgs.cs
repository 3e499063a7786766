// Stand-in for the server core: tells which named configuration was saved.
using System;

namespace MediaBrowser.Common.Configuration
{
    public class ConfigurationUpdateEventArgs : EventArgs
    {
        public string Key { get; set; }

        public object NewConfiguration { get; set; }
    }
}
