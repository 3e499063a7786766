/*
 * Service list binding DvbCableService, TuningInfoDvbC and TransponderListDvbC, serialized with
 * the XML root element name ServiceListDvbC.
 */
using System;
using System.Xml.Serialization;
using Emby.TV.Dtv.Model.Tuning;
using Emby.TV.Dtv.Model.Tuning.Setup.Lists;

namespace Emby.TV.Dtv.Model.Tuning.Setup.Lists
{
    [XmlRoot("ServiceListDvbC")]
    public sealed class ServiceListDvbC : ServiceListBase<DvbCableService, TuningInfoDvbC, TransponderListDvbC>
    {
        public override Type SerializationType => typeof(ServiceListDvbC);
    }
}
