// Stand-in for the client app: marks a method that script calls as a promise by default.
using System;

namespace Emby.Client.Model.Interop.JS.Attributes
{
    [AttributeUsage(AttributeTargets.Method)]
    public class JsDefaultAsyncAttribute : Attribute
    {
    }
}
