// Stand-in for the server core: the attribute that makes a change of an editor run a command on the server.
using System;

namespace MediaBrowser.Model.Attributes
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class AutoPostBackAttribute : Attribute
    {
        public AutoPostBackAttribute(string commandId, string commandParameterProperty = null)
        {
            CommandId = commandId;
            CommandParameterProperty = commandParameterProperty;
        }

        public string CommandId { get; }

        public string CommandParameterProperty { get; }
    }
}
