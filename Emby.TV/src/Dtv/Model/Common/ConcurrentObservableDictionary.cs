/*
 * Wraps a ConcurrentDictionary and raises CollectionChanged after each successful add or remove,
 * carrying the single key/value pair as the changed item. Reads pass straight through to the inner
 * dictionary, and a remove of a missing key raises no event.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace Emby.TV.Dtv.Model.Common
{
    /// <summary>A thread-safe dictionary that tells its listeners when an entry is added or removed.</summary>
    public class ConcurrentObservableDictionary<TKey, TValue> : INotifyCollectionChanged
    {
        private readonly ConcurrentDictionary<TKey, TValue> dictionary = new ConcurrentDictionary<TKey, TValue>();

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        public ICollection<TValue> Values => dictionary.Values;

        public int Count => dictionary.Count;

        public void Add(TKey key, TValue value)
        {
            // TryAdd makes the add atomic; a duplicate key throws instead of replacing the entry,
            // and no event fires.
            if (!dictionary.TryAdd(key, value))
            {
                throw new ArgumentException("An item with the same key has already been added.", nameof(key));
            }

            // The event is raised only after the entry is stored, on the thread that called Add.
            CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, new KeyValuePair<TKey, TValue>(key, value)));
        }

        public bool ContainsKey(TKey key) => dictionary.ContainsKey(key);

        public bool TryGetValue(TKey key, out TValue value) => dictionary.TryGetValue(key, out value);

        public bool Remove(TKey key)
        {
            if (!dictionary.TryRemove(key, out var value))
            {
                return false;
            }

            // The value reported comes from TryRemove, so listeners get exactly what was stored
            // under the key.
            CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, new KeyValuePair<TKey, TValue>(key, value)));
            return true;
        }
    }
}
