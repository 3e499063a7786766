/*
 * Wraps a single options object, fixed at construction, as a pivot grid element.
 */
using Emby.Web.GenericEdit.Elements.DxPivot;

namespace Emby.Web.GenericEdit.Elements
{
    public class DxPivotGrid
    {
        public DxPivotGrid(DxPivotGridOptions options)
        {
            Options = options;
        }

        public DxPivotGridOptions Options { get; }
    }
}
