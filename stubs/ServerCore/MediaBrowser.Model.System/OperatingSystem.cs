// Stand-in for the server core: the operating system the server runs on.
namespace MediaBrowser.Model.System
{
    public enum OperatingSystem
    {
        Windows,
        Linux,
        OSX,
        BSD
    }
}
