/*
 * Describes a two-pane grid whose second pane uses Options2. Unlike the mapping grid it has no
 * second data-source path, and ShowDoublePaneGrid is fixed to true.
 */
using Emby.Web.GenericEdit.Elements.Grid;

namespace Emby.Web.GenericEdit.Elements
{
    public class GenericDoubleSortGrid : GenericGrid
    {
        public GenericDoubleSortGrid(GridOptions options, GridOptions options2) : base(options)
        {
            Options2 = options2;
        }

        public override bool ShowDoublePaneGrid => true;

        public GridOptions Options2 { get; }

        public bool ShowHelpOverlay { get; set; }

        public DoubleGridOverlay HelpOverlay { get; set; }
    }
}
