namespace Emby.ApiClient.Model
{
    /// <summary>
    /// A name and an id (tags, lineups, tuner types).
    /// </summary>
    public class NameIdPair
    {
        public string Name { get; set; }

        public string Id { get; set; }
    }
}
