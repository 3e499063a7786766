using Emby.Web.GenericEdit.Common;

namespace Emby.Web.GenericEdit.Editors
{
    public class EditorDxPivotGrid : EditorBase
    {
        public EditorDxPivotGrid()
        {
        }

        /// <summary>
        /// Both name and data source ids are scoped under parentId.
        /// </summary>
        public EditorDxPivotGrid(string name, string parentId, string dataSourceId) : base(EditorTypes.DxPivotGrid,
            name, parentId)
        {
            // The id is built from the parent, so it must match the id the parent gives that
            // property.
            DataSourceId = EditorHelpers.BuildEditorId(parentId, dataSourceId);
        }

        /// <summary>
        ///     This is the property on the parent from which the grid data comes
        /// </summary>
        public string DataSourceId { get; set; }
    }
}
