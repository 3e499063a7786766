// Stand-in for the server core: a list of editable objects, each shown as its own editor group.
using System.Collections.Generic;

namespace MediaBrowser.Model.GenericEdit
{
    public interface IEditableObjectCollection : IEnumerable<IEditableObject>
    {
    }
}
