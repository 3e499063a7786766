// Stand-in for the server core: the 'false' text of a nullable bool editor, read from a resource class.
using System;
using MediaBrowser.Model.Attributes;

namespace MediaBrowser.Model.LocalizationAttributes
{
    [AttributeUsage(AttributeTargets.All)]
    public class TristateFalseTextLAttribute : TristateFalseTextAttribute
    {
        public TristateFalseTextLAttribute(string resourceKey, Type resourceType)
            : base(ResourceText.Get(resourceKey, resourceType))
        {
        }
    }
}
