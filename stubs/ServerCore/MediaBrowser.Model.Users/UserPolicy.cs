// Stand-in for the server core: what a user may do.
using System;

namespace MediaBrowser.Model.Users
{
    public class UserPolicy
    {
        public bool IsAdministrator { get; set; }
        public bool IsHidden { get; set; }
        public bool IsDisabled { get; set; }
        public bool EnableLiveTvAccess { get; set; } = true;
        /// <summary>When off, the user sees only the libraries in EnabledFolders (ids) and what is outside any library.</summary>
        public bool EnableAllFolders { get; set; } = true;
        public string[] EnabledFolders { get; set; } = Array.Empty<string>();
        public bool EnableAudioPlaybackTranscoding { get; set; } = true;
        public bool EnableVideoPlaybackTranscoding { get; set; } = true;
        public bool EnablePlaybackRemuxing { get; set; } = true;
        public bool EnableTranscodingQuality { get; set; } = true;
        public int RemoteClientBitrateLimit { get; set; }
    }
}
