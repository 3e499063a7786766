/*
 * A list of grid columns that can also be read and written by column name.
 */
using System.Collections.Generic;
using System.Linq;

namespace Emby.Web.GenericEdit.Elements.Grid
{
    public class GridColumnList : List<GridColumn>
    {
        public GridColumnList()
        {
        }

        public GridColumnList(IEnumerable<GridColumn> collection) : base(collection)
        {
        }

        public GridColumnList(int capacity) : base(capacity)
        {
        }

        public GridColumn this[string columnName]
        {
            // Returns the first column whose name matches exactly and case-sensitively, or null if
            // no column matches.
            get => this.FirstOrDefault(e => e.name == columnName);

            // Replaces the first column with that name in place, keeping its position. If no
            // column matches, the value is appended regardless of its own name.
            set
            {
                var item = this.FirstOrDefault(e => e.name == columnName);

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
