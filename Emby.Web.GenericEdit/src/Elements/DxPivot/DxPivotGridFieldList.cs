/*
 * A list of pivot fields that can also be read and written by data-field name, using ordinal,
 * case-sensitive matching; a null name matches fields whose dataField is null.
 */
using System.Collections.Generic;
using System.Linq;

namespace Emby.Web.GenericEdit.Elements.DxPivot
{
    public class DxPivotGridFieldList : List<DxPivotGridField>
    {
        public DxPivotGridFieldList()
        {
        }

        public DxPivotGridFieldList(IEnumerable<DxPivotGridField> collection) : base(collection)
        {
        }

        public DxPivotGridFieldList(int capacity) : base(capacity)
        {
        }

        /// <summary>
        /// Get returns the first field whose dataField equals columnName, or null. Set replaces
        /// that first match in place or appends otherwise. For example, with [year, genre], setting
        /// "genre" overwrites index 1 and setting "rating" adds index 2.
        /// </summary>
        public DxPivotGridField this[string columnName]
        {
            get { return this.FirstOrDefault(e => string.Equals(e.dataField, columnName)); }
            set
            {
                var existing = this.FirstOrDefault(e => string.Equals(e.dataField, columnName));

                if (existing != null)
                {
                    var existingIndex = IndexOf(existing);

                    base[existingIndex] = value;
                    return;
                }

                Add(value);
            }
        }
    }
}
