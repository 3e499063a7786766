// Stand-in for the server core: the settings of a user.
using System;

namespace MediaBrowser.Model.Configuration
{
    /// <summary>
    /// Six of a user's settings; the server's class holds many more.
    /// </summary>
    public class UserConfiguration
    {
        public string[] LatestItemsExcludes { get; set; } = Array.Empty<string>();
        public string[] MyMediaExcludes { get; set; } = Array.Empty<string>();
        public bool HidePlayedInLatest { get; set; } = true;
        public bool PlayDefaultAudioTrack { get; set; } = true;
        public bool RememberAudioSelections { get; set; } = true;
        public bool RememberSubtitleSelections { get; set; } = true;
    }
}
