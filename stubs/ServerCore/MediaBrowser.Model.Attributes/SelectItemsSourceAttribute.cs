// Stand-in for the server core: the attribute naming the property that lists a select editor's options.
using System;

namespace MediaBrowser.Model.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class SelectItemsSourceAttribute : Attribute
    {
        public SelectItemsSourceAttribute(string sourcePropertyName)
        {
            SourcePropertyName = sourcePropertyName;
        }

        public string SourcePropertyName { get; }
    }
}
