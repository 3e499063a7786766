// Stand-in for the server core: the attribute naming the properties that hold a grid's filter.
using System;

namespace MediaBrowser.Model.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class GridFilterSourceAttribute : Attribute
    {
        public GridFilterSourceAttribute(string filterPropertyName, string dataFilterPropertyName = null)
        {
            FilterPropertyName = filterPropertyName;
            DataFilterPropertyName = dataFilterPropertyName;
        }

        public string FilterPropertyName { get; }

        public string DataFilterPropertyName { get; }
    }
}
