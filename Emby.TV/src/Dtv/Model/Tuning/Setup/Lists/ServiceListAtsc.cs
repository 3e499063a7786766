using System;
using Emby.TV.Dtv.Model.Tuning.Setup.Lists;

namespace Emby.TV.Dtv.Model.Tuning.Setup.Lists
{
    /// <summary>
    /// Sealed ATSC service list; SerializationType reports this concrete type, not the generic
    /// base.
    /// </summary>
    public sealed class ServiceListAtsc : ServiceListBase<AtscService, TuningInfoAtsc, TransponderListAtsc>
    {
        /// <summary>
        /// Type is needed as base class to make the XMLSerializer happy
        /// </summary>
        public override Type SerializationType => typeof(ServiceListAtsc);
    }
}
