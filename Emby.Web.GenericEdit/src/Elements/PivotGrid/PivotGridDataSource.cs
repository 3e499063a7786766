/*
 * Pairs the pivot field definitions with an untyped data store object.
 */
namespace Emby.Web.GenericEdit.Elements.PivotGrid
{
    public class PivotGridDataSource
    {
        public PivotGridFieldList fields { get; set; }
        public object store { get; set; }
    }
}
