// Stand-in for the server core: the details attribute that annotates enum members.
using System;

namespace MediaBrowser.Model.Attributes
{
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false)]
    public class DetailsAttribute : Attribute
    {
        public DetailsAttribute(string details)
        {
            Details = details;
        }

        public string Details { get; }
    }
}
