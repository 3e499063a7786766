/*
 * Chooses an empty transponder list type matching the runtime type of a sample tuning info; the
 * sample itself is not added to the list.
 */
using System;
using Emby.TV.Dtv.Model.Tuning.Setup.Lists;

namespace Emby.TV.Dtv.Model.Tuning.Setup
{
    public static class TransponderListFactory
    {
        #region Public methods
        public static ITransponderListBase CreateFromTuningInfo(TuningInfoBase tuningInfoBase)
        {
            if (tuningInfoBase is TuningInfoDvbC)
                return new TransponderListDvbC();
            if (tuningInfoBase is TuningInfoDvbT)
                return new TransponderListDvbT();
            if (tuningInfoBase is TuningInfoDvbS)
                return new TransponderListDvbS();
            if (tuningInfoBase is TuningInfoAtsc)
                return new TransponderListAtsc();
            if (tuningInfoBase is TuningInfoPbda)
                return new TransponderListPbda();
            // A null argument or any other tuning-info type passes none of the is tests and throws
            // NotSupportedException.
            throw new NotSupportedException();
        }
        #endregion
    }
}
