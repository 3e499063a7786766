// Stand-in for the server core: the access IFileSystem.GetFileStream opens a file with.
namespace MediaBrowser.Model.IO
{
    public enum FileAccessMode
    {
        Read = 1,
        Write = 2,
        ReadWrite = 3
    }
}
