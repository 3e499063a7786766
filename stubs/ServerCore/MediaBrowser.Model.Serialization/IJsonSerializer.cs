// Stand-in for the server core: the JSON serializer contract that the core hands to its parts.
using System;
using System.IO;
using System.Threading.Tasks;

namespace MediaBrowser.Model.Serialization
{
    public interface IJsonSerializer
    {
        void SerializeToStream(object obj, Stream stream);

        T DeserializeFromStream<T>(Stream stream);

        string SerializeToString(object obj);

        T DeserializeFromString<T>(string text);

        T DeserializeFromSpan<T>(ReadOnlySpan<char> text);

        object DeserializeFromString(string text, Type type);

        object DeserializeFromStream(Stream stream, Type type);

        Task<T> DeserializeFromStreamAsync<T>(Stream stream) => Task.FromResult(DeserializeFromStream<T>(stream));

        async Task<T> DeserializeFromFileAsync<T>(string path)
        {
            await using var stream = File.OpenRead(path);
            return DeserializeFromStream<T>(stream);
        }

        void SerializeToFile(object obj, string path)
        {
            using var stream = File.Create(path);
            SerializeToStream(obj, stream);
        }
    }
}
