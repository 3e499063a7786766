/*
 * Keeps an option's named constants in one list, in the order they were added. Each subclass
 * decides how a key and a name become an item and which part of an item serves as its key. Lookups
 * scan the whole list.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Model.Options.Collections
{
    /// <summary>
    /// The named constants of an option, in declaration order. Where two names share a value
    /// (ffmpeg aliases), the first one names the value.
    /// </summary>
    public abstract class EnumValueCollectionBase<TKey, TValue> : IEnumerable<TValue>
        where TValue : OptionEnumValue
    {
        private readonly List<TValue> items = new List<TValue>();

        public int Count => items.Count;

        public void Add(TValue item) => items.Add(item);

        /// <summary>
        /// Lets a collection initializer write { value, name, description } entries, with the
        /// subclass's CreateItem building each item.
        /// </summary>
        public void Add(TKey value, string name, string description, AvOptionFlags flags = AvOptionFlags.None) => items.Add(CreateItem(value, name, description, flags));

        protected abstract TValue CreateItem(TKey value, string name, string description, AvOptionFlags flags);

        public bool TryGetValue(TKey value, out TValue item)
        {
            // A linear scan. With no match, item is null and the method returns false.
            item = items.FirstOrDefault(e => EqualityComparer<TKey>.Default.Equals(ValueOf(e), value));
            return item != null;
        }

        /// <summary>
        /// An exact, case-sensitive match on the name; returns null when no item has that name.
        /// </summary>
        public TValue FindByName(string name) => items.FirstOrDefault(e => e.Name == name);

        protected abstract TKey ValueOf(TValue item);

        public IEnumerator<TValue> GetEnumerator() => items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
