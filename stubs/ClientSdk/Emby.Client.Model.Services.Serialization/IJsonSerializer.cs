// Stand-in for the client app: its JSON serializer, the same contract as the server model's.
namespace Emby.Client.Model.Services.Serialization
{
    public interface IJsonSerializer : MediaBrowser.Model.Serialization.IJsonSerializer
    {
    }
}
