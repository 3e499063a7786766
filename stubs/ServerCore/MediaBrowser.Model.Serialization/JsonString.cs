// Stand-in for the server core: text that already is JSON, written into a document as it is.
namespace MediaBrowser.Model.Serialization
{
    public sealed class JsonString
    {
        private readonly string json;

        private JsonString(string json)
        {
            this.json = json;
        }

        public static explicit operator JsonString(string json) => json == null ? null : new JsonString(json);

        public override string ToString() => json;
    }
}
