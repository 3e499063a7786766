// Stand-in for the server core: the attribute that makes a property the description of another property's editor.
using System;

namespace MediaBrowser.Model.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class IsDescriptionForAttribute : Attribute
    {
        public IsDescriptionForAttribute(string propertyName)
        {
            PropertyName = propertyName;
        }

        public string PropertyName { get; }
    }
}
