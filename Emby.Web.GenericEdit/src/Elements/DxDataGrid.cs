namespace Emby.Web.GenericEdit.Elements
{
    /// <summary>
    /// Data representation for a DevExpress grid component.
    /// </summary>
    public class DxDataGrid
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DxDataGrid(Emby.Web.GenericEdit.Elements.DxGrid.DxGridOptions options)
        {
            // Options is get-only, so this constructor is the only place it can be set, and
            // derived grids pass their first options through here. The ShowDoublePaneGrid and
            // ShowFilterBuilderOnly flags are fixed per type by overrides, never per instance.
            Options = options;
        }

        /// <summary>
        /// This property lets us handle single grid or double grid template.
        /// We could almost do the same with one boolean and the Options2 object
        /// being present or not. But this way makes it slightly clearer.
        /// </summary>
        public virtual bool ShowDoublePaneGrid => false;

        /// <summary>
        /// Options for the grid.
        /// </summary>
        public Emby.Web.GenericEdit.Elements.DxGrid.DxGridOptions Options { get; }

        /// <summary>
        /// Gets or sets whether to show a full page help overlay.
        /// Intended to show specific help for the grid.
        /// </summary>
        public bool ShowHelpOverlay { get; set; }

        /// <summary>
        /// Gets or sets the help overlay details for those grids - such as double grids, that can support an overlay.
        /// </summary>
        public DoubleGridOverlay HelpOverlay { get; set; }
        
        /// <summary>
        /// This property lets us handle regualr grid or double grid or
        /// the filter builder special grid.
        /// We could almost do the same with one boolean.
        /// But this way makes it slightly clearer.
        /// </summary>
        public virtual bool ShowFilterBuilderOnly => false;
    }
}
