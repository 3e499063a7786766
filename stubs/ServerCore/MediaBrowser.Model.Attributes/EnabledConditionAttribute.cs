// Stand-in for the server core: the attribute that enables an editor only while a condition on another property holds.
using System;

namespace MediaBrowser.Model.Attributes
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class EnabledConditionAttribute : PropertyConditionAttribute
    {
        public EnabledConditionAttribute(string targetProperty) : base(targetProperty)
        {
        }

        public EnabledConditionAttribute(string targetProperty, SimpleCondition simpleCondition) : base(targetProperty, simpleCondition)
        {
        }

        public EnabledConditionAttribute(string targetProperty, ValueCondition valueCondition, object value) : base(targetProperty, valueCondition, value)
        {
        }
    }
}
