// Stand-in for the server core: the attribute that shows an editor only while a condition on another property holds.
using System;

namespace MediaBrowser.Model.Attributes
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class VisibleConditionAttribute : PropertyConditionAttribute
    {
        public VisibleConditionAttribute(string targetProperty) : base(targetProperty)
        {
        }

        public VisibleConditionAttribute(string targetProperty, SimpleCondition simpleCondition) : base(targetProperty, simpleCondition)
        {
        }

        public VisibleConditionAttribute(string targetProperty, ValueCondition valueCondition, object value) : base(targetProperty, valueCondition, value)
        {
        }
    }
}
