/*
 * Holds one nullable switch for the grid's field chooser.
 */
namespace Emby.Web.GenericEdit.Elements.DxPivot
{
    public class DxPivotGridFieldChooser
    {
        public bool? enabled { get; set; }
    }
}
