// Stand-in for the server core: keeps the library. What the parts save through the library manager (a refreshed or
// edited item, an added or deleted one) is written back to library.json, in the form that it is loaded from.
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization.Metadata;
using MediaBrowser.Controller.Entities;

namespace MediaBrowser.ServerCore
{
    public partial class LibraryManager
    {
        private static readonly JsonSerializerOptions SaveOptions = new JsonSerializerOptions(JsonSerializer.Options)
        {
            WriteIndented = true,
            Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping,
            // Only what loading sets again: members computed from others (an episode's series...) are left out.
            TypeInfoResolver = new DefaultJsonTypeInfoResolver { Modifiers = { LeaveOutReadOnly } }
        };

        private readonly string _libraryFile;

        /// <summary>Saves the library with the item as it is now.</summary>
        public void UpdateItem(BaseItem item)
        {
            lock (_lock)
            {
                Save();
            }
        }

        /// <summary>Writes every item to library.json; the caller holds the lock.</summary>
        private void Save()
        {
            var items = new JsonArray();
            foreach (var item in _items.Values.OrderBy(i => i.InternalId))
            {
                var node = System.Text.Json.JsonSerializer.SerializeToNode(item, item.GetType(), SaveOptions).AsObject();
                node.Insert(0, "Type", item.GetType().Name);
                items.Add(node);
            }

            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(_libraryFile));
            System.IO.File.WriteAllText(_libraryFile + ".tmp", items.ToJsonString(SaveOptions));
            System.IO.File.Move(_libraryFile + ".tmp", _libraryFile, true);
        }

        private static void LeaveOutReadOnly(JsonTypeInfo typeInfo)
        {
            foreach (var property in typeInfo.Properties.Where(p => p.Set == null).ToList())
            {
                typeInfo.Properties.Remove(property);
            }
        }
    }
}
