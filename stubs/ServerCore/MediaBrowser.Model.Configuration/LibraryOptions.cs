// Stand-in for the server core: the options of a library.
namespace MediaBrowser.Model.Configuration
{
    public class LibraryOptions
    {
        /// <summary>Whether audio of a music library shows in "continue listening".</summary>
        public bool EnableAudioResume { get; set; }

        public string PreferredMetadataLanguage { get; set; }

        public string MetadataCountryCode { get; set; }

        public string PreferredImageLanguage { get; set; }
    }
}
