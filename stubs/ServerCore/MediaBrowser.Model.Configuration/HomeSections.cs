// Stand-in for the server core: the saved home sections of a user.
using System;

namespace MediaBrowser.Model.Configuration
{
    public class HomeSections
    {
        public ContentSection[] Sections { get; set; } = Array.Empty<ContentSection>();
    }
}
