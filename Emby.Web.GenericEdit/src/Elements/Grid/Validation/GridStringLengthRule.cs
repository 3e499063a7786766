/*
 * String-length validation rule with an optional trim flag and int min and max; unlike the range
 * rule, these bounds are whole numbers.
 */
using System.ComponentModel.DataAnnotations;

namespace Emby.Web.GenericEdit.Elements.Grid.Validation {
    public class GridStringLengthRule : GridValidationRuleBase {
        public override ValidationRuleType type => ValidationRuleType.stringLength;

        public bool? trim { get; set; }
        public int? max { get; set; }
        public int? min { get; set; }

    }
}
