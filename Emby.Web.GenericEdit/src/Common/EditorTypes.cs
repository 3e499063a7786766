namespace Emby.Web.GenericEdit.Common
{
    /// <summary>
    /// The kind of an editor. The web client picks its control by these names.
    /// </summary>
    public enum EditorTypes
    {
        Text,
        Numeric,
        Boolean,
        Date,
        SelectSingle,
        SelectMultiple,
        RadioGroup,
        Group,
        ButtonItem,
        ButtonGroup,
        CaptionItem,
        LabelItem,
        SpacerItem,
        StatusItem,
        ProgressItem,
        ItemList,
        FilePath,
        FolderPath,
        DataGrid,
        DxDataGrid,
        PivotGrid,
        DxPivotGrid,
    }
}
