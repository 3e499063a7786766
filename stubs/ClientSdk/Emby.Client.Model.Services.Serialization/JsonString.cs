// Stand-in for the client app: a value that script hands over as raw JSON text.
namespace Emby.Client.Model.Services.Serialization
{
    public class JsonString
    {
        public string Json { get; set; }
    }
}
