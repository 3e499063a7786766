/*
 * Describes a numeric editor with a count of decimal places and optional whole-number bounds held
 * as nullable long values.
 */
using Emby.Web.GenericEdit.Common;

namespace Emby.Web.GenericEdit.Editors
{
    public class EditorNumeric : EditorBase
    {
        public EditorNumeric()
        {
        }

        public EditorNumeric(string name, string parentId) : base(EditorTypes.Numeric, name, parentId)
        {
        }

        public int DecimalPlaces { get; set; }

        public long? MaxValue { get; set; }

        public long? MinValue { get; set; }
    }
}
