// Stand-in for the server core: the attribute that attaches a button to another property's editor.
using System;

namespace MediaBrowser.Model.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class IsButtonForAttribute : Attribute
    {
        public IsButtonForAttribute(string propertyName)
        {
            PropertyName = propertyName;
        }

        public string PropertyName { get; }
    }
}
