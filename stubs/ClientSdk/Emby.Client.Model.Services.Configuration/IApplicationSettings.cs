// Stand-in for the client app: its stored settings, text values by key.
namespace Emby.Client.Model.Services.Configuration
{
    public interface IApplicationSettings
    {
        string Get(string key, string defaultValue);

        void Set(string key, string value);
    }
}
