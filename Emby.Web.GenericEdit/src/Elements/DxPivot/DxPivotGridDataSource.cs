/*
 * Pairs a list of pivot field definitions with an untyped data store.
 */
namespace Emby.Web.GenericEdit.Elements.DxPivot
{
    public class DxPivotGridDataSource
    {
        public DxPivotGridFieldList fields { get; set; }

        public object store { get; set; }
    }
}
