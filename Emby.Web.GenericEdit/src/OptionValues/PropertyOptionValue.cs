/*
 * One changed property as a path and its text value, and a list of them that can be searched by
 * path.
 */
using System.Collections.Generic;
using System.Linq;

namespace Emby.Web.GenericEdit.OptionValues
{
    public class PropertyOptionValue
    {
        public string PropertyPath { get; set; }

        /// <summary>
        /// Null stands for a cleared value.
        /// </summary>
        public string Value { get; set; }

        public override string ToString()
        {
            return $"{PropertyPath}: {Value}";
        }
    }

    public class PropertyOptionValues : List<PropertyOptionValue>
    {
        public PropertyOptionValues()
        {
        }

        public PropertyOptionValues(IEnumerable<PropertyOptionValue> collection) : base(collection)
        {
        }

        public PropertyOptionValues(int capacity) : base(capacity)
        {
        }

        /// <summary>
        /// Returns the first entry whose path is exactly equal, case-sensitive and ordinal, or null
        /// if there is none; later entries with the same path are not returned.
        /// </summary>
        public PropertyOptionValue this[string propertyPath] =>
            this.FirstOrDefault(e => string.Equals(e.PropertyPath, propertyPath));

        public override string ToString()
        {
            return string.Join(System.Environment.NewLine, this.Select(e => e.ToString()));
        }
    }
}
