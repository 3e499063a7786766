// Stand-in for the server core: the main server configuration, kept as system.json in the configuration folder.
namespace MediaBrowser.Model.Configuration
{
    public class ServerConfiguration
    {
        public string BannerText { get; set; }

        public bool IsStartupWizardCompleted { get; set; }

        public bool PlaylistsMigrated { get; set; }

        /// <summary>The release channel the server follows.</summary>
        public MediaBrowser.Model.Updates.PackageVersionClass SystemUpdateLevel { get; set; }

        public bool KeepLiveStreamFiles { get; set; }

        public bool EnableOriginalTrackTitles { get; set; }

        public long RemoteClientBitrateLimit { get; set; }
    }
}
