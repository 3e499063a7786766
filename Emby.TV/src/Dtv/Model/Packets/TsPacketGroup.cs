/*
 * Batches TS packets in a list that can be passed around as a single IList. Each member forwards
 * to a private List, adding only RemoveLast and a read-only Packets view.
 */
#pragma warning disable CS1591

using System.Collections;
using System.Collections.Generic;

namespace Emby.TV.Dtv.Model.Packets
{
    public class TsPacketGroup : IList<TsPacket>
    {
        private readonly List<TsPacket> list;

        /// <summary>
        /// The capacity only preallocates space; the group still grows past it.
        /// </summary>
        public TsPacketGroup(int capacity)
        {
            list = new List<TsPacket>(capacity);
        }

        /// <summary>
        /// Returns the backing list itself, so enumerating it sees later changes made through this
        /// group.
        /// </summary>
        public IEnumerable<TsPacket> Packets => list;

        public int Count => list.Count;

        public bool IsReadOnly => ((IList<TsPacket>)list).IsReadOnly;

        public TsPacket this[int index]
        {
            get => list[index];

            set => list[index] = value;
        }

        public void Add(TsPacket packet) => list.Add(packet);

        public void AddRange(IEnumerable<TsPacket> packets) => list.AddRange(packets);

        public void Clear()
            => list.Clear();

        public bool Contains(TsPacket item)
            => list.Contains(item);

        public void CopyTo(TsPacket[] array, int arrayIndex)
            => list.CopyTo(array, arrayIndex);

        public IEnumerator<TsPacket> GetEnumerator()
            => list.GetEnumerator();

        public int IndexOf(TsPacket item)
            => list.IndexOf(item);

        public void Insert(int index, TsPacket item)
            => list.Insert(index, item);

        public bool Remove(TsPacket item)
            => list.Remove(item);

        public void RemoveAt(int index)
            => list.RemoveAt(index);

        /// <summary>
        /// Drops the final packet and returns false, rather than throwing, when the group is empty.
        /// </summary>
        public bool RemoveLast()
        {
            if (list.Count > 0)
            {
                list.RemoveAt(list.Count - 1);
                return true;
            }

            return false;
        }

        IEnumerator IEnumerable.GetEnumerator()
            => list.GetEnumerator();
    }
}
