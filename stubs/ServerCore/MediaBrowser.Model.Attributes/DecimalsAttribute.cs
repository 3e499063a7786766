// Stand-in for the server core: the attribute giving a numeric editor its decimal places.
using System;

namespace MediaBrowser.Model.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class DecimalsAttribute : Attribute
    {
        public DecimalsAttribute(int decimalPlaces)
        {
            DecimalPlaces = decimalPlaces;
        }

        public int DecimalPlaces { get; }
    }
}
