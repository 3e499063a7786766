/*
 * Gives untyped access to a transponder list of TuningInfoBase items through a BaseList property,
 * Core-suffixed list operations and enumeration, and sorts the list by frequency.
 */
using System.Collections;
using System.Collections.Generic;

namespace Emby.TV.Dtv.Model.Tuning.Setup;

public interface ITransponderListBase : IEnumerable
{
    IList<TuningInfoBase> BaseList { get; }

    void AddCore(TuningInfoBase item);

    bool ContainsCore(TuningInfoBase item);

    IEnumerator<TuningInfoBase> GetEnumeratorCore();

    TuningInfoBase GetItemCore(int index);

    int IndexOfCore(TuningInfoBase item);

    void InsertCore(int index, TuningInfoBase item);

    bool RemoveCore(TuningInfoBase item);

    void SetItemCore(int index, TuningInfoBase tuningInfoBase);

    void SortByFrequency();
}
