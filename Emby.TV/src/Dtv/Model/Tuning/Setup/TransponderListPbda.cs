/*
 * Typed transponder list for PBDA services, whose convenience Add records a virtual channel number
 * instead of a frequency.
 */
using System;
using System.Collections.Generic;
using Emby.TV.Dtv.Model.Tuning.Enums;

namespace Emby.TV.Dtv.Model.Tuning.Setup
{
    [Serializable]
    public class TransponderListPbda : TransponderListBase<TuningInfoPbda>
    {
        public TransponderListPbda()
        {
        }

        public TransponderListPbda(IEnumerable<TuningInfoPbda> collection)
                : base(collection)
        {
        }

        public void Add(ushort virtualChannel, DeliverySystem deliverySystem)
        {
            // No frequency or modulation is set, so those keep whatever TuningInfoPbda sets by
            // default.
            var tuningInfo = new TuningInfoPbda { VirtualChannel = virtualChannel, DeliverySystem = deliverySystem };
            Add(tuningInfo);
        }
    }
}
