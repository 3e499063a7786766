namespace Emby.Web.GenericEdit.Elements
{
    /// <summary>
    /// Data representation for a DevExpress grid component.
    /// </summary>
    public class DxDataDoubleMappingGrid : DxDataGrid
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DxDataDoubleMappingGrid(Emby.Web.GenericEdit.Elements.DxGrid.DxGridOptions options, Emby.Web.GenericEdit.Elements.DxGrid.DxGridOptions options2)
            : base(options)
        {
            // As with the sort grid, Options2 can only be set here and ShowDoublePaneGrid is
            // always true. DataSource2Path is not taken by the constructor and stays null until
            // assigned.
            Options2 = options2;
        }

        /// <inheritdoc />
        public override bool ShowDoublePaneGrid => true;

        /// <summary>
        /// Options for the int the second grid.
        /// </summary>
        public Emby.Web.GenericEdit.Elements.DxGrid.DxGridOptions Options2 { get; }

        /// <summary>
        /// Gets or sets the property path to return the data for DataSource2.
        /// The path is combined with the property path heading to this list.
        /// Only set this path if <see cref="Emby.Web.GenericEdit.Elements.DxGrid.DxGridOptions.DataSource"/> has a value.
        /// </summary>
        public string DataSource2Path { get; set; }
    }
}
