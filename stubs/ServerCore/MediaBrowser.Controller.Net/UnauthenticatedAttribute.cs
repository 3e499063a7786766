// Stand-in for the server core: marks request classes open to anonymous callers.
using System;

namespace MediaBrowser.Controller.Net
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, Inherited = true)]
    public class UnauthenticatedAttribute : Attribute
    {
    }
}
