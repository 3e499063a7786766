// Stand-in for the server core: one value of a tag-like list (tags, codecs, years...).
namespace MediaBrowser.Model.Dto
{
    public class TagItem
    {
        public string Name { get; set; }

        public string Id { get; set; }
    }
}
