// Stand-in for the server core: the free-form settings of a user (name to value).
using System;
using System.Collections.Generic;

namespace MediaBrowser.Model.Users
{
    public class UserSettings : Dictionary<string, string>
    {
        public UserSettings() : base(StringComparer.OrdinalIgnoreCase)
        {
        }
    }
}
