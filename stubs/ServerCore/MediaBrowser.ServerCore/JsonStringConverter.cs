// Stand-in for the server core: reads and writes a JsonString as the JSON it holds.
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using MediaBrowser.Model.Serialization;

namespace MediaBrowser.ServerCore
{
    public class JsonStringConverter : JsonConverter<JsonString>
    {
        public override JsonString Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            using (var document = JsonDocument.ParseValue(ref reader))
            {
                return (JsonString)document.RootElement.GetRawText();
            }
        }

        public override void Write(Utf8JsonWriter writer, JsonString value, JsonSerializerOptions options)
        {
            writer.WriteRawValue(value.ToString(), skipInputValidation: true);
        }
    }
}
