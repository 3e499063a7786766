// Stand-in for the server core: the route of a request class, read by the HTTP server.
using System;

namespace MediaBrowser.Model.Services
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public class RouteAttribute : Attribute
    {
        public RouteAttribute(string path) : this(path, null) { }

        public RouteAttribute(string path, string verbs)
        {
            Path = path;
            Verbs = verbs;
        }

        public string Path { get; set; }
        public string Verbs { get; set; }
        public string Summary { get; set; }
        public bool IsHidden { get; set; }
    }
}
