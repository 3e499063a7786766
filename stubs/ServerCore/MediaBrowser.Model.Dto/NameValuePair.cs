// Stand-in for the server core: a name and a value.
namespace MediaBrowser.Model.Dto
{
    public class NameValuePair
    {
        public string Name { get; set; }

        public string Value { get; set; }
    }
}
