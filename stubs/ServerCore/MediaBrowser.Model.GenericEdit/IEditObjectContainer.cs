// Stand-in for the server core: the serializable package of an edited object and its editor tree.

namespace MediaBrowser.Model.GenericEdit
{
    public interface IEditObjectContainer
    {
    }
}
