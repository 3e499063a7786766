/*
 * Holds the pivot grid options given at construction; the reference cannot be replaced afterwards.
 */
using Emby.Web.GenericEdit.Elements.PivotGrid;

namespace Emby.Web.GenericEdit.Elements
{
    public class GenericPivotGrid
    {
        public GenericPivotGrid(PivotGridOptions options)
        {
            Options = options;
        }

        public PivotGridOptions Options { get; }
    }
}
