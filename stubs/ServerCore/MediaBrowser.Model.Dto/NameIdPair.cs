// Stand-in for the server core: a name and an id.
namespace MediaBrowser.Model.Dto
{
    public class NameIdPair
    {
        public string Name { get; set; }

        public string Id { get; set; }
    }
}
