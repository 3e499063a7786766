// Stand-in for the server core: the attribute naming the property that lists a radio group's options.
using System;

namespace MediaBrowser.Model.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class RadioItemsSourceAttribute : Attribute
    {
        public RadioItemsSourceAttribute(string sourcePropertyName)
        {
            SourcePropertyName = sourcePropertyName;
        }

        public string SourcePropertyName { get; }
    }
}
