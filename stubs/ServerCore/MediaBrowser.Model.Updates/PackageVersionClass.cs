// Stand-in for the server core: the release channel of a package.
namespace MediaBrowser.Model.Updates
{
    public enum PackageVersionClass
    {
        Release,
        Beta,
        Dev
    }
}
