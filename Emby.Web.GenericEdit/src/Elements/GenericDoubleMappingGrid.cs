/*
 * Describes a two-pane grid. The base options drive the first pane, and Options2 and
 * DataSource2Path drive the second. ShowDoublePaneGrid is fixed to true.
 */
using Emby.Web.GenericEdit.Elements.Grid;

namespace Emby.Web.GenericEdit.Elements
{
    public class GenericDoubleMappingGrid : GenericGrid
    {
        public GenericDoubleMappingGrid(GridOptions options, GridOptions options2) : base(options)
        {
            Options2 = options2;
        }

        public override bool ShowDoublePaneGrid => true;

        public GridOptions Options2 { get; }

        public string DataSource2Path { get; set; }

        public bool ShowHelpOverlay { get; set; }

        public DoubleGridOverlay HelpOverlay { get; set; }
    }
}
