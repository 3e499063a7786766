// Stand-in for the server core: the attribute naming the property that holds a grid's selection.
using System;

namespace MediaBrowser.Model.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class GridSelectionSourceAttribute : Attribute
    {
        public GridSelectionSourceAttribute(string sourcePropertyName)
        {
            SourcePropertyName = sourcePropertyName;
        }

        public string SourcePropertyName { get; }
    }
}
