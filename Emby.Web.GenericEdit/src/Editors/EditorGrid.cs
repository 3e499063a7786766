/*
 * Describes a data grid editor that can show two panes. The full constructor tags the editor as a
 * data grid and stores each of its three source ids combined with parentId through
 * EditorHelpers.BuildEditorId. The empty constructor leaves every property unset.
 */
using Emby.Web.GenericEdit.Common;
using Emby.Web.GenericEdit.Elements.Grid;

namespace Emby.Web.GenericEdit.Editors {
    public class EditorGrid : EditorBase {
        public EditorGrid(string name, string parentId, bool doublePaneGrid, string dataSourceId, string dataSource2Id, string selectionSourceId)
            : base(EditorTypes.DataGrid, name, parentId) {
            DataSourceId = EditorHelpers.BuildEditorId(parentId, dataSourceId);
            DataSource2Id = EditorHelpers.BuildEditorId(parentId, dataSource2Id);
            SelectionSourceId = EditorHelpers.BuildEditorId(parentId, selectionSourceId);
            this.ShowDoublePaneGrid = doublePaneGrid;
        }



        public EditorGrid() { }

        public string DataSourceId { get; set; }
        public string DataSource2Id { get; set; }// for double pane grids
        public string SelectionSourceId { get; set; }

        public virtual bool ShowDoublePaneGrid { get; set; }
    }
}
