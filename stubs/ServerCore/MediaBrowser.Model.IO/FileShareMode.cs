// Stand-in for the server core: how an open file is shared.
namespace MediaBrowser.Model.IO
{
    public enum FileShareMode
    {
        None,
        Read,
        Write,
        ReadWrite
    }
}
