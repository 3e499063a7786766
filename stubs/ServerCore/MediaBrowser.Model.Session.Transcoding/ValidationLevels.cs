// Stand-in for the server core: the levels of a transcoding log entry.
namespace MediaBrowser.Model.Session.Transcoding
{
    public enum ValidationLevels
    {
        Debug,
        Info,
        Warning,
        SectionStart,
        Empty,
        NoMatch
    }
}
