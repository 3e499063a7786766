// Stand-in for the server core: the attribute giving a numeric editor its highest value.
using System;

namespace MediaBrowser.Model.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class MaxValueAttribute : Attribute
    {
        public MaxValueAttribute(double maxValue)
        {
            MaxValue = maxValue;
        }

        public double MaxValue { get; }
    }
}
