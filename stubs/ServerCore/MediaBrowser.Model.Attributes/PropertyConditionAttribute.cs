// Stand-in for the server core: the base of the attributes that tie an editor's state to another property's value.
using System;

namespace MediaBrowser.Model.Attributes
{
    /// <summary>
    /// With the target property name alone, the condition is that the target is true.
    /// </summary>
    public abstract class PropertyConditionAttribute : Attribute
    {
        protected PropertyConditionAttribute(string targetProperty)
            : this(targetProperty, Attributes.SimpleCondition.IsTrue)
        {
        }

        protected PropertyConditionAttribute(string targetProperty, SimpleCondition simpleCondition)
        {
            TargetProperty = targetProperty;
            SimpleCondition = simpleCondition;
        }

        protected PropertyConditionAttribute(string targetProperty, ValueCondition valueCondition, object value)
        {
            TargetProperty = targetProperty;
            ValueCondition = valueCondition;
            Value = value;
        }

        public string TargetProperty { get; }

        public SimpleCondition? SimpleCondition { get; }

        public ValueCondition? ValueCondition { get; }

        public object Value { get; }
    }
}
