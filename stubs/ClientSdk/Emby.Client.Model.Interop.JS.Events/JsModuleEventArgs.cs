// Stand-in for the client app: an event raised by a script module, with its arguments.
using System;

namespace Emby.Client.Model.Interop.JS.Events
{
    public class JsModuleEventArgs : EventArgs
    {
        private readonly object[] arguments;

        public JsModuleEventArgs(string eventName, params object[] arguments)
        {
            EventName = eventName;
            this.arguments = arguments;
        }

        public string EventName { get; }

        public T GetArgument<T>()
        {
            return (T)arguments[0];
        }

        public (T1, T2) GetArguments<T1, T2>()
        {
            return ((T1)arguments[0], (T2)arguments[1]);
        }
    }
}
