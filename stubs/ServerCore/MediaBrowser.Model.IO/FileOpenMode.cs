// Stand-in for the server core: how IFileSystem.GetFileStream opens a file.
namespace MediaBrowser.Model.IO
{
    public enum FileOpenMode
    {
        CreateNew = 1,
        Create = 2,
        Open = 3,
        OpenOrCreate = 4,
        Truncate = 5,
        Append = 6
    }
}
