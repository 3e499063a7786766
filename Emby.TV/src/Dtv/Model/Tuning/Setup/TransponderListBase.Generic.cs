/*
 * Wraps a List<T> of one tuning-info type and exposes it two ways: as IList<T> for typed callers,
 * and through the explicit ITransponderListBase members for callers holding only TuningInfoBase,
 * such as DtvServiceBase.TranspondersBase. Every member forwards to the single private list, so
 * both views see the same items in the same order. Untyped members cast the item to T, so passing
 * a tuning info of another kind throws InvalidCastException. SortByFrequency reorders that list in
 * place and is run by DtvServiceBase.SaveToXmlFile before writing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Emby.TV.Dtv.Model.Tuning.Enums;

namespace Emby.TV.Dtv.Model.Tuning.Setup
{
    [Serializable]
    public class TransponderListBase<T> : IList<T>, ITransponderListBase where T : TuningInfoBase
    {
        /// <summary>
        /// The only storage; readonly, so it is never replaced after construction and every view
        /// shares it.
        /// </summary>
        private readonly List<T> listImplementation;

        public TransponderListBase()
        {
            listImplementation = new List<T>();
        }

        public TransponderListBase(IEnumerable<T> collection)
        {
            // Copies the elements, so later changes to the source collection do not reach this
            // list; a null collection makes List<T> throw ArgumentNullException.
            listImplementation = new List<T>(collection);
        }

        /// <summary>
        /// The transponder list as base class list
        /// </summary>
        public IList<TuningInfoBase> BaseList
        {
            // Builds a new list on each call: adding to or removing from the result leaves this
            // transponder list unchanged, though the items themselves are shared.
            get { return ((System.Collections.IEnumerable)this).Cast<TuningInfoBase>().ToList(); }
        }

        #region Implementation of ICollection<T>

        public int Count { get { return listImplementation.Count; } }

        public bool IsReadOnly { get { return false; } }

        #endregion

        #region Implementation of IEnumerable<T>

        public IEnumerator<T> GetEnumerator()
        {
            return listImplementation.GetEnumerator();
        }

        #endregion

        #region Implementation of IEnumerable
        /// <summary>
        /// The non-generic enumerator comes straight from the inner list, giving the same sequence
        /// as GetEnumerator().
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return ((System.Collections.IEnumerable)listImplementation).GetEnumerator();
        }

        #endregion

        #region Implementation of IList<T>

        public int IndexOf(T item)
        {
            return listImplementation.IndexOf(item);
        }

        public void Insert(int index, T item)
        {
            listImplementation.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            listImplementation.RemoveAt(index);
        }

        public T this[int index]
        {
            // The index must be in 0 to Count-1, otherwise List<T> throws
            // ArgumentOutOfRangeException.
            get { return listImplementation[index]; }
            set { listImplementation[index] = value; }
        }

        public void Add(T item)
        {
            listImplementation.Add(item);
        }

        public void Clear()
        {
            listImplementation.Clear();
        }

        public bool Contains(T item)
        {
            return listImplementation.Contains(item);
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            listImplementation.CopyTo(array, arrayIndex);
        }

        public bool Remove(T item)
        {
            return listImplementation.Remove(item);
        }
        #endregion

        public void SortByFrequency()
        {
            // Order comes from TuningInfoBase.ComparisonByFrequency; List<T>.Sort is not stable,
            // so entries that compare equal may change their relative order.
            listImplementation.Sort(TuningInfoBase.ComparisonByFrequency);
        }

        #region ITransponderListBase Members

        void ITransponderListBase.AddCore(TuningInfoBase item)
        {
            // Explicit implementations keep these untyped members off the public surface of the
            // typed list; a null item casts to null and is stored as is.
            listImplementation.Add((T)item);
        }

        bool ITransponderListBase.ContainsCore(TuningInfoBase item)
        {
            return listImplementation.Contains((T)item);
        }

        IEnumerator<TuningInfoBase> ITransponderListBase.GetEnumeratorCore()
        {
            return listImplementation.GetEnumerator();
        }

        TuningInfoBase ITransponderListBase.GetItemCore(int index)
        {
            return listImplementation[index];
        }

        int ITransponderListBase.IndexOfCore(TuningInfoBase item)
        {
            return listImplementation.IndexOf((T)item);
        }

        void ITransponderListBase.InsertCore(int index, TuningInfoBase item)
        {
            listImplementation.Insert(index, (T)item);
        }

        bool ITransponderListBase.RemoveCore(TuningInfoBase item)
        {
            return listImplementation.Remove((T)item);
        }

        void ITransponderListBase.SetItemCore(int index, TuningInfoBase tuningInfoBase)
        {
            listImplementation[index] = (T)tuningInfoBase;
        }
        #endregion

        #region Protected methods
        /// <summary>
        /// Protected copies of the same untyped operations, reachable from derived classes without
        /// casting to the interface.
        /// </summary>
        protected void AddCore(TuningInfoBase item)
        {
            listImplementation.Add((T)item);
        }

        protected bool ContainsCore(TuningInfoBase item)
        {
            return listImplementation.Contains((T)item);
        }

        protected IEnumerator<TuningInfoBase> GetEnumeratorCore()
        {
            return listImplementation.GetEnumerator();
        }

        protected TuningInfoBase GetItemCore(int index)
        {
            return listImplementation[index];
        }

        protected int IndexOfCore(TuningInfoBase item)
        {
            return listImplementation.IndexOf((T)item);
        }

        protected void InsertCore(int index, TuningInfoBase item)
        {
            listImplementation.Insert(index, (T)item);
        }

        protected bool RemoveCore(TuningInfoBase item)
        {
            return listImplementation.Remove((T)item);
        }

        protected void SetItemCore(int index, TuningInfoBase tuningInfoBase)
        {
            listImplementation[index] = (T)tuningInfoBase;
        }
        #endregion
    }
}
