// Stand-in for the server core: the attribute giving an enum member its display colour.
using System;

namespace MediaBrowser.Model.Attributes
{
    [AttributeUsage(AttributeTargets.Field)]
    public class ColorAttribute : Attribute
    {
        public ColorAttribute(string color)
        {
            Color = color;
        }

        public string Color { get; }
    }
}
