// Stand-in for the server core: its JSON serializer, on System.Text.Json (member names as declared, enums by name).
using System;
using System.IO;
using System.Text.Json;
using System.Text.Json.Serialization;
using MediaBrowser.Model.Serialization;

namespace MediaBrowser.ServerCore
{
    public class JsonSerializer : IJsonSerializer
    {
        public static readonly JsonSerializerOptions Options = new JsonSerializerOptions
        {
            PropertyNameCaseInsensitive = true,
            DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
            NumberHandling = JsonNumberHandling.AllowReadingFromString,
            Converters = { new JsonStringEnumConverter(), new JsonStringConverter(), new LenientStringConverter(), new RawDeserializeConverterFactory(new JsonSerializer()), new RuntimeTypeConverterFactory() }
        };

        public void SerializeToStream(object obj, Stream stream) => System.Text.Json.JsonSerializer.Serialize(stream, obj, obj?.GetType() ?? typeof(object), Options);

        public T DeserializeFromStream<T>(Stream stream) => System.Text.Json.JsonSerializer.Deserialize<T>(stream, Options);

        public object DeserializeFromStream(Stream stream, Type type) => System.Text.Json.JsonSerializer.Deserialize(stream, type, Options);

        public string SerializeToString(object obj) => System.Text.Json.JsonSerializer.Serialize(obj, obj?.GetType() ?? typeof(object), Options);

        public T DeserializeFromString<T>(string text) => System.Text.Json.JsonSerializer.Deserialize<T>(text, Options);

        public T DeserializeFromSpan<T>(System.ReadOnlySpan<char> text) => System.Text.Json.JsonSerializer.Deserialize<T>(text, Options);

        public object DeserializeFromString(string text, Type type) => System.Text.Json.JsonSerializer.Deserialize(text, type, Options);
    }
}
