/*
 * Wraps one set of grid options; ShowDoublePaneGrid is false here and is overridden by the
 * two-pane subclasses.
 */
using Emby.Web.GenericEdit.Elements.Grid;

namespace Emby.Web.GenericEdit.Elements
{
    public class GenericGrid
    {
        public GenericGrid(GridOptions options)
        {
            Options = options;
        }

        public virtual bool ShowDoublePaneGrid => false;

        public GridOptions Options { get; }
    }
}
