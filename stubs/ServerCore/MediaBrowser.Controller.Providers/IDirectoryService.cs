// Stand-in for the server core: folder listings and provider data shared by the providers of one refresh.
using MediaBrowser.Model.IO;

namespace MediaBrowser.Controller.Providers
{
    public interface IDirectoryService
    {
        FileSystemMetadata[] GetFiles(string path);

        /// <summary>A value that a provider kept for the rest of this refresh under the key.</summary>
        bool TryGetFromCache<T>(string key, out T value);

        void AddOrUpdateCache(string key, object value);
    }
}
