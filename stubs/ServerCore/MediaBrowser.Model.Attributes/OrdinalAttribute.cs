// Stand-in for the server core: the ordinal attribute that annotates enum members.
using System;

namespace MediaBrowser.Model.Attributes
{
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false)]
    public class OrdinalAttribute : Attribute
    {
        public OrdinalAttribute(int ordinal)
        {
            Ordinal = ordinal;
        }

        public int Ordinal { get; }
    }
}
