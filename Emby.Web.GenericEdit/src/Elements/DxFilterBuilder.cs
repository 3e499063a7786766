namespace Emby.Web.GenericEdit.Elements
{
    /// <summary>
    /// Data representation for a DevExpress filter builder grid component.
    /// </summary>
    public class DxFilterBuilder : DxDataGrid
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DxFilterBuilder(Emby.Web.GenericEdit.Elements.DxGrid.DxGridOptions options):base(options)
        {
        }

        /// <inheritdoc />
        public override bool ShowFilterBuilderOnly => true;
    }
}
