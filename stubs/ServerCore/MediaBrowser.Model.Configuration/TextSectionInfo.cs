// Stand-in for the server core: the text of a text home section.
using MediaBrowser.Model.Notifications;

namespace MediaBrowser.Model.Configuration
{
    public class TextSectionInfo
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Text { get; set; }
        public NotificationLevel Level { get; set; }
    }
}
