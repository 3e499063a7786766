/*
 * A list of pivot fields that can also be read and written by data field name, in the same way
 * GridColumnList works by column name.
 */
using System.Collections.Generic;
using System.Linq;

namespace Emby.Web.GenericEdit.Elements.PivotGrid
{
    public class PivotGridFieldList : List<PivotGridField>
    {
        public PivotGridFieldList()
        {
        }

        public PivotGridFieldList(IEnumerable<PivotGridField> collection) : base(collection)
        {
        }

        public PivotGridFieldList(int capacity) : base(capacity)
        {
        }

        public PivotGridField this[string columnName]
        {
            // Matches on dataField rather than caption, and returns the first exact match or null.
            get => this.FirstOrDefault(e => e.dataField == columnName);
            // Overwrites the first field with that dataField in its existing slot. If none
            // matches, the value is appended.
            set
            {
                var item = this.FirstOrDefault(e => e.dataField == columnName);

                if (item != null)
                {
                    int index = IndexOf(item);
                    this[index] = value;
                }
                else
                {
                    Add(value);
                }
            }
        }
    }
}
