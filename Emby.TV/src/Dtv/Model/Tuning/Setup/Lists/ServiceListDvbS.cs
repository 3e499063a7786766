/*
 * Service list binding DvbSatService, TuningInfoDvbS and TransponderListDvbS, with itself as the
 * serialization type.
 */
using System;
using System.Xml.Serialization;
using Emby.TV.Dtv.Model.Tuning;

namespace Emby.TV.Dtv.Model.Tuning.Setup.Lists
{
    public sealed class ServiceListDvbS : ServiceListBase<DvbSatService, TuningInfoDvbS, TransponderListDvbS>
    {
        public override Type SerializationType => typeof(ServiceListDvbS);
    }
}
