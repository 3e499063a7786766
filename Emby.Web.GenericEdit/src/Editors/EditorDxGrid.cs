/*
 * Describes a data grid editor that refers to other editors for its data, a second data source,
 * its selection and its filters, and holds two display flags.
 */
using Emby.Web.GenericEdit.Common;

namespace Emby.Web.GenericEdit.Editors
{
    public class EditorDxGrid : EditorBase
    {
        public EditorDxGrid(string name, string parentId, bool doublePaneGrid, bool filterPanelOnly, string dataSourceId, string dataSource2Id, string selectionSourceId, string filterSourceId, string datafilterSourceId) : base(EditorTypes.DxDataGrid, name, parentId)
        {
            // Each source id is combined with parentId by the same call that EditorBase.Id uses,
            // so it can match the Id of a sibling editor with that name.
            DataSourceId = EditorHelpers.BuildEditorId(parentId, dataSourceId);
            DataSource2Id = EditorHelpers.BuildEditorId(parentId, dataSource2Id);
            SelectionSourceId = EditorHelpers.BuildEditorId(parentId, selectionSourceId);
            FilterSourceId = EditorHelpers.BuildEditorId(parentId, filterSourceId);
            DataFilterSourceId = EditorHelpers.BuildEditorId(parentId, datafilterSourceId);
            ShowDoublePaneGrid = doublePaneGrid;
            ShowFilterBuilderOnly = filterPanelOnly;
        }

        /// <summary>
        /// Leaves every id null and both flags false.
        /// </summary>
        public EditorDxGrid()
        {
        }

        public string DataSourceId { get; set; }
        public string DataSource2Id { get; set; }
        public string SelectionSourceId { get; set; }
        public string FilterSourceId { get; set; }
        public string DataFilterSourceId { get; set; }

        public bool ShowDoublePaneGrid { get; set; }

        public bool ShowFilterBuilderOnly { get; set; }
    }
}
