/*
 * Data linking an affected property to a target property by a Visible or Enabled condition, with
 * optional simple or value tests and a comparison value.
 */
using MediaBrowser.Model.Attributes;

namespace Emby.Web.GenericEdit.Conditions
{
    public class PropertyCondition
    {
        public string AffectedPropertyId { get; set; }

        public PropertyConditionType ConditionType { get; set; }

        public string TargetPropertyId { get; set; }

        public SimpleCondition? SimpleCondition { get; set; }

        public ValueCondition? ValueCondition { get; set; }

        public object Value { get; set; }
    }
}
