// Stand-in for the server core: its serializer writes a value whose declared type is an interface or an abstract class
// of the program (e.g. a view's IEditObjectContainer, the EditorBase items of an editor tree) with all the members of
// its runtime type. Such a type can't be read back, as before.
using System;
using System.Collections;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace MediaBrowser.ServerCore
{
    public class RuntimeTypeConverterFactory : JsonConverterFactory
    {
        public override bool CanConvert(Type typeToConvert)
        {
            return (typeToConvert.IsInterface || typeToConvert.IsAbstract) && typeToConvert.Assembly != typeof(object).Assembly
                && !typeof(IEnumerable).IsAssignableFrom(typeToConvert);
        }

        public override JsonConverter CreateConverter(Type typeToConvert, JsonSerializerOptions options)
        {
            return (JsonConverter)Activator.CreateInstance(typeof(RuntimeTypeConverter<>).MakeGenericType(typeToConvert));
        }

        private sealed class RuntimeTypeConverter<T> : JsonConverter<T>
        {
            public override T Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
            {
                throw new NotSupportedException("Cannot create an instance of " + typeToConvert.Name + ".");
            }

            public override void Write(Utf8JsonWriter writer, T value, JsonSerializerOptions options)
            {
                System.Text.Json.JsonSerializer.Serialize(writer, value, value.GetType(), options);
            }
        }
    }
}
