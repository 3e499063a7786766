namespace Emby.ApiClient.Model
{
    /// <summary>
    /// One value of a list route: its name, and the id of the item that stands for it, if any.
    /// </summary>
    public class ApiTagItem
    {
        public string Name { get; set; }

        public string Id { get; set; }
    }
}
