// Stand-in for the client app: the arguments of an event that a host object raises to script.
using System;

namespace Emby.Client.Model.Interop.JS.Events
{
    public class JsHostObjectEventArgs : EventArgs
    {
        public static new readonly JsHostObjectEventArgs Empty = new JsHostObjectEventArgs();
    }
}
