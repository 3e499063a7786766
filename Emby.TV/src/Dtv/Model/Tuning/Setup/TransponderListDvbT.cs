/*
 * Typed transponder list for DVB-T services; its convenience Add fills a TuningInfoDvbT with all
 * terrestrial parameters and appends it.
 */
using System;
using System.Collections.Generic;
using Emby.TV.Dtv.Model.Tuning.Enums;

namespace Emby.TV.Dtv.Model.Tuning.Setup
{
    [Serializable]
    public class TransponderListDvbT : TransponderListBase<TuningInfoDvbT>
    {
        public TransponderListDvbT()
        {
        }

        public TransponderListDvbT(IEnumerable<TuningInfoDvbT> collection)
                : base(collection)
        {
        }

        #region Public methods
        public void Add(long frequency, Modulation modulation, InnerFEC hpFec, InnerFEC lpFec, BandWidth bandWidth, TransmissionMode transmissionMode,
            GuardInterval guardInterval, Hierarchy hierarchy, short plp, DeliverySystem deliverySystem)
        {
            // The two code rates map by name, hpFec to HPFEC and lpFec to LPFEC, and plp goes to
            // Plp; the frequency is stored unscaled and nothing is validated.
            var tuningInfo = new TuningInfoDvbT
            {
                Frequency = frequency,
                Modulation = modulation,
                HPFEC = hpFec,
                LPFEC = lpFec,
                Bandwidth = bandWidth,
                TransmissionMode = transmissionMode,
                GuardInterval = guardInterval,
                Hierarchy = hierarchy,
                Plp = plp,
                DeliverySystem = deliverySystem
            };
            Add(tuningInfo);
        }
        #endregion
    }
}
