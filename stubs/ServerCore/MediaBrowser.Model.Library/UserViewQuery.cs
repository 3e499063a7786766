// Stand-in for the server core: a query of the libraries (views) of a user.
using System;

namespace MediaBrowser.Model.Library
{
    public class UserViewQuery
    {
        public long UserId { get; set; }
        public string[] ExcludeUserViewIdStrings { get; set; } = Array.Empty<string>();
        public string[] CollectionTypes { get; set; } = Array.Empty<string>();
    }
}
