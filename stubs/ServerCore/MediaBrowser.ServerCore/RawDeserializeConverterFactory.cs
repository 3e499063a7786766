// Stand-in for the server core: a type that declares "public static T DeserializeRaw(string json, IJsonSerializer serializer)"
// is read by handing that method the JSON text of its value (as the core registers custom readers for such types).
using System;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;
using MediaBrowser.Model.Serialization;

namespace MediaBrowser.ServerCore
{
    public class RawDeserializeConverterFactory : JsonConverterFactory
    {
        private readonly IJsonSerializer serializer;

        public RawDeserializeConverterFactory(IJsonSerializer serializer)
        {
            this.serializer = serializer;
        }

        private static MethodInfo FindMethod(Type type)
        {
            var method = type.GetMethod("DeserializeRaw", BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly,
                null, new[] { typeof(string), typeof(IJsonSerializer) }, null);
            return method != null && type.IsAssignableFrom(method.ReturnType) ? method : null;
        }

        public override bool CanConvert(Type typeToConvert) => FindMethod(typeToConvert) != null;

        public override JsonConverter CreateConverter(Type typeToConvert, JsonSerializerOptions options)
        {
            return (JsonConverter)Activator.CreateInstance(typeof(RawConverter<>).MakeGenericType(typeToConvert), FindMethod(typeToConvert), serializer);
        }

        private sealed class RawConverter<T> : JsonConverter<T>
        {
            private readonly MethodInfo method;
            private readonly IJsonSerializer serializer;
            private JsonSerializerOptions plainOptions;

            public RawConverter(MethodInfo method, IJsonSerializer serializer)
            {
                this.method = method;
                this.serializer = serializer;
            }

            public override T Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
            {
                using (var document = JsonDocument.ParseValue(ref reader))
                {
                    return (T)method.Invoke(null, new object[] { document.RootElement.GetRawText(), serializer });
                }
            }

            /// <summary>
            /// Written as usual: with the same options less the raw readers.
            /// </summary>
            public override void Write(Utf8JsonWriter writer, T value, JsonSerializerOptions options)
            {
                if (plainOptions == null)
                {
                    var copy = new JsonSerializerOptions(options);
                    copy.Converters.Clear();
                    foreach (var converter in options.Converters)
                    {
                        if (!(converter is RawDeserializeConverterFactory))
                        {
                            copy.Converters.Add(converter);
                        }
                    }

                    plainOptions = copy;
                }

                System.Text.Json.JsonSerializer.Serialize(writer, value, value.GetType(), plainOptions);
            }
        }
    }
}
