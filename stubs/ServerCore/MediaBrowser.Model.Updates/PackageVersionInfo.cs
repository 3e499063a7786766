// Stand-in for the server core: a version of an installable package.
namespace MediaBrowser.Model.Updates
{
    public class PackageVersionInfo
    {
        public string name { get; set; }
        public string versionStr { get; set; }
        public string description { get; set; }
    }
}
