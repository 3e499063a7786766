/*
 * A list of columns that can also be indexed by column name.
 */
using System.Collections.Generic;
using System.Linq;

namespace Emby.Web.GenericEdit.Elements.DxGrid
{
    public class DxGridColumnList : List<DxGridColumn>
    {
        public DxGridColumnList() { }
        public DxGridColumnList(int capacity) : base(capacity) { }
        public DxGridColumnList(IEnumerable<DxGridColumn> collection) : base(collection) { }

        /// <summary>
        /// Compares names case-sensitively and ordinally. The getter returns the first match or
        /// null; the setter replaces the first match in place, or appends the value when none
        /// exists.
        /// </summary>
        public DxGridColumn this[string columnName]
        {
            get { return this.FirstOrDefault(e => string.Equals(e.name, columnName)); }
            set
            {
                var col = this.FirstOrDefault(e => string.Equals(e.name, columnName));
                if (col != null)
                {
                    var index = IndexOf(col);
                    this[index] = value;
                }
                else
                    Add(value);
            }
        }
    }
}
