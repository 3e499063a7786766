/*
 * Typed transponder list for DVB-S services; its convenience Add takes the frequency in kHz and
 * stores it multiplied by 1000.
 */
using System;
using System.Collections.Generic;
using Emby.TV.Dtv.Model.Tuning.Enums;

namespace Emby.TV.Dtv.Model.Tuning.Setup
{
    [Serializable]
    public class TransponderListDvbS : TransponderListBase<TuningInfoDvbS>
    {
        public TransponderListDvbS()
        {
        }

        public TransponderListDvbS(IEnumerable<TuningInfoDvbS> collection)
                : base(collection)
        {
        }

        #region Public methods
        /// <summary>
        /// Convenience method to add a tuning frequency.
        /// In case of satellite the frequency is in KHz
        /// </summary>
        public void Add(long frequencyKHz, int symbolRate, Polarization polarization, InnerFEC fec, Modulation modulation, DeliverySystem deliverySystem)
        {
            // The product is a long: 11494000 kHz becomes 11494000000, beyond the int range; the
            // fec argument goes to FEC, not InnerFEC as in the cable list.
            var tuningInfo = new TuningInfoDvbS
            {
                Frequency = frequencyKHz * 1000,
                Symbolrate = symbolRate,
                Polarization = polarization,
                FEC = fec,
                Modulation = modulation,
                DeliverySystem = deliverySystem
            };
            Add(tuningInfo);
        }
        #endregion
    }
}
