/*
 * Range validation rule with optional double min and max, typed range through the overridden type
 * property.
 */
using System.ComponentModel.DataAnnotations;

namespace Emby.Web.GenericEdit.Elements.Grid.Validation {
    public class GridRangeRule : GridValidationRuleBase {
        public override ValidationRuleType type => ValidationRuleType.range;
        
        public double? max { get; set; }
        public double? min { get; set; }
    }
}
