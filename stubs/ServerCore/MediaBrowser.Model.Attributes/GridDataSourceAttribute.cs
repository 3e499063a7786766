// Stand-in for the server core: the attribute naming the properties that hold a grid's data.
using System;

namespace MediaBrowser.Model.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class GridDataSourceAttribute : Attribute
    {
        public GridDataSourceAttribute(string sourcePropertyName, string source2PropertyName = null)
        {
            SourcePropertyName = sourcePropertyName;
            Source2PropertyName = source2PropertyName;
        }

        public string SourcePropertyName { get; }

        public string Source2PropertyName { get; }
    }
}
