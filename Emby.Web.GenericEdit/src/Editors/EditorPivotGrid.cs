/*
 * Describes a pivot grid editor with one data source, whose id the full constructor combines with
 * parentId; the empty constructor sets nothing.
 */
using Emby.Web.GenericEdit.Common;

namespace Emby.Web.GenericEdit.Editors
{
    public class EditorPivotGrid : EditorBase
    {
        public EditorPivotGrid()
        {
        }

        public EditorPivotGrid(string name, string parentId, string dataSourceId)
            : base(EditorTypes.PivotGrid, name, parentId)
        {
            DataSourceId = EditorHelpers.BuildEditorId(parentId, dataSourceId);
        }

        public string DataSourceId { get; set; }
    }
}
