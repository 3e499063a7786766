// Stand-in for the server core: lists each folder once through the file system and keeps the listing, and keeps
// what providers cache for the refresh.
using System;
using System.Collections.Concurrent;
using System.Linq;
using MediaBrowser.Model.IO;

namespace MediaBrowser.Controller.Providers
{
    public class DirectoryService : IDirectoryService
    {
        private readonly IFileSystem _fileSystem;
        private readonly ConcurrentDictionary<string, FileSystemMetadata[]> _files = new(StringComparer.Ordinal);
        private readonly ConcurrentDictionary<string, object> _cache = new(StringComparer.Ordinal);

        public DirectoryService(IFileSystem fileSystem)
        {
            _fileSystem = fileSystem;
        }

        public FileSystemMetadata[] GetFiles(string path) => _files.GetOrAdd(path, p => _fileSystem.GetFiles(p).ToArray());

        /// <summary>A kept null counts as found, so a lookup that found nothing is not repeated.</summary>
        public bool TryGetFromCache<T>(string key, out T value)
        {
            var found = _cache.TryGetValue(key, out var cached) && (cached == null || cached is T);
            value = found ? (T)cached : default;
            return found;
        }

        public void AddOrUpdateCache(string key, object value) => _cache[key] = value;
    }
}
