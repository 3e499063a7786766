// Stand-in for the server core: a watch party.
namespace MediaBrowser.Model.Session
{
    public class PartyInfo
    {
        public string Id { get; set; }

        public string Name { get; set; }
    }
}
