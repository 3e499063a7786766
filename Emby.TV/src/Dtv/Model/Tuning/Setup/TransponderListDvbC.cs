/*
 * Typed transponder list for DVB-C services, with a convenience Add that fills a TuningInfoDvbC
 * from its tuning parameters and appends it.
 */
using System;
using System.Collections.Generic;
using Emby.TV.Dtv.Model.Tuning.Enums;

namespace Emby.TV.Dtv.Model.Tuning.Setup
{
    [Serializable]
    public class TransponderListDvbC : TransponderListBase<TuningInfoDvbC>
    {
        public TransponderListDvbC()
        {
        }

        public TransponderListDvbC(IEnumerable<TuningInfoDvbC> collection)
                : base(collection)
        {
        }

        #region Public methods
        public void Add(long frequency, int symbolRate, Modulation modulation, InnerFEC fec, DeliverySystem deliverySystem)
        {
            // The frequency is stored unscaled and the fec argument goes to InnerFEC; no parameter
            // is range-checked here.
            var tuningInfo = new TuningInfoDvbC
            {
                Frequency = frequency,
                Symbolrate = symbolRate,
                InnerFEC = fec,
                Modulation = modulation,
                DeliverySystem = deliverySystem
            };
            Add(tuningInfo);
        }
        #endregion
    }
}
