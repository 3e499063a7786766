/*
 * Abstract list of TuningInfoBase that implements IList by forwarding each public member to a
 * protected abstract Core method or leaving it abstract, so a subclass supplies storage once and
 * gets the whole list interface. Reads and writes by index go through GetItemCore and SetItemCore,
 * and CopyTo is built on Count and GetItemCore.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Emby.TV.Dtv.Model.Tuning.Enums;

namespace Emby.TV.Dtv.Model.Tuning.Setup
{
    /// <summary>
    /// The XmlInclude attributes below name the listed transponder list types to XmlSerializer when
    /// it builds a serializer for this class.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(TransponderListDvbC))]
    [XmlInclude(typeof(TransponderListDvbC))]
    [XmlInclude(typeof(TransponderListDvbT))]
    [XmlInclude(typeof(TransponderListAtsc))]
    [XmlInclude(typeof(TransponderListPbda))]
    public abstract class TransponderListBase : IList<TuningInfoBase>
    {
        #region IList<TuningInfoBase> Members
        public void Add(TuningInfoBase item)
        {
            AddCore(item);
        }

        public abstract void Clear();

        public bool Contains(TuningInfoBase item)
        {
            return ContainsCore(item);
        }

        public void CopyTo(TuningInfoBase[] array, int arrayIndex)
        {
            // Copies in index order starting at arrayIndex: Count 3 and arrayIndex 2 fill array[2]
            // to array[4]; too small an array makes SetValue throw after the earlier slots are
            // written.
            for (int i = 0; i < Count; i++)
            {
                array.SetValue(GetItemCore(i), arrayIndex++);
            }
        }

        public abstract int Count { get; }

        public bool IsReadOnly { get { return false; } }

        public IEnumerator<TuningInfoBase> GetEnumerator()
        {
            return GetEnumeratorCore();
        }

        public int IndexOf(TuningInfoBase item)
        {
            return IndexOfCore(item);
        }

        public void Insert(int index, TuningInfoBase item)
        {
            InsertCore(index, item);
        }

        public bool Remove(TuningInfoBase item)
        {
            return RemoveCore(item);
        }

        public abstract void RemoveAt(int index);

        /// <summary>
        /// Both accessors go through the Core methods, so index checking is left to the subclass.
        /// </summary>
        public TuningInfoBase this[int index]
        {
            get { return GetItemCore(index); }
            set { SetItemCore(index, value); }
        }
        #endregion
        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion

        /// <summary>
        /// Abstract, so each subclass decides how its entries are ordered by frequency.
        /// </summary>
        public abstract void SortByFrequency();

        #region Protected methods
        protected abstract void AddCore(TuningInfoBase item);
        protected abstract bool ContainsCore(TuningInfoBase item);
        protected abstract IEnumerator<TuningInfoBase> GetEnumeratorCore();
        protected abstract TuningInfoBase GetItemCore(int index);
        protected abstract int IndexOfCore(TuningInfoBase item);
        protected abstract void InsertCore(int index, TuningInfoBase item);
        protected abstract bool RemoveCore(TuningInfoBase item);
        protected abstract void SetItemCore(int index, TuningInfoBase tuningInfoBase);
        #endregion
    }
}
