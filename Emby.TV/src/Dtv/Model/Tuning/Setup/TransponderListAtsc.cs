/*
 * Typed transponder list for ATSC services, adding a convenience Add that builds a TuningInfoAtsc
 * from frequency, modulation and delivery system.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Emby.TV.Dtv.Model.Tuning.Enums;

namespace Emby.TV.Dtv.Model.Tuning.Setup
{
    [Serializable]
    public class TransponderListAtsc : TransponderListBase<TuningInfoAtsc>
    {
        public TransponderListAtsc()
        {
        }

        public TransponderListAtsc(IEnumerable<TuningInfoAtsc> collection)
                : base(collection)
        {
        }

        #region Public methods
        public void Add(long frequency, Modulation modulation, DeliverySystem deliverySystem)
        {
            // The frequency is stored as given, with no unit scaling, unlike the satellite list.
            var tuningInfo = new TuningInfoAtsc { Frequency = frequency, Modulation = modulation, DeliverySystem = deliverySystem };
            Add(tuningInfo);
        }
        #endregion
    }
}
