// Stand-in for the server core: a locally unique identifier (shown by grid columns as a short id).
namespace MediaBrowser.Model.Entities
{
    public struct Luid
    {
    }
}
