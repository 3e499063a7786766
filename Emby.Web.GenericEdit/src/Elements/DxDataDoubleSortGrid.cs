namespace Emby.Web.GenericEdit.Elements
{
    /// <summary>
    /// Data representation for a DevExpress grid component.
    /// </summary>
    public class DxDataDoubleSortGrid : DxDataGrid
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DxDataDoubleSortGrid(Emby.Web.GenericEdit.Elements.DxGrid.DxGridOptions options, Emby.Web.GenericEdit.Elements.DxGrid.DxGridOptions options2)
            : base(options)
        {
            // Options2 is get-only and can only be set here. ShowDoublePaneGrid is always true for
            // this type, even when options2 is null.
            Options2 = options2;
        }

        /// <inheritdoc />
        public override bool ShowDoublePaneGrid => true;

        /// <summary>
        /// Options for the int the second grid.
        /// </summary>
        public Emby.Web.GenericEdit.Elements.DxGrid.DxGridOptions Options2 { get; }
    }
}
