namespace Emby.ApiClient.Model
{
    /// <summary>
    /// A name and a value (the prefix routes).
    /// </summary>
    public class NameValuePair
    {
        public string Name { get; set; }

        public string Value { get; set; }
    }
}
