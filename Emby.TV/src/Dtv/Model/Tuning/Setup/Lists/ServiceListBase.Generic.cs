/*
 * Binds the service list to one concrete service type, exposing the typed Services list to the
 * base class through ServicesCore and sorting it with that service type's Comparison.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Emby.TV.Dtv.Model.Tuning;
using Emby.TV.Dtv.Model.Tuning.Setup.Lists;

namespace Emby.TV.Dtv.Model.Tuning.Setup.Lists
{
    [Serializable]
    public abstract class ServiceListBase<TServiceBase, TTuningInfo, TTransponderList> : ServiceListBase where TServiceBase : DtvServiceBase<TTuningInfo, TTransponderList> where TTuningInfo : TuningInfoBase where TTransponderList : TransponderListBase<TTuningInfo>, new()
    {
        /// <summary>
        /// Builds a new list on every access, so adding to or removing from the base Services view
        /// leaves this typed list unchanged.
        /// </summary>
        protected override List<DtvServiceBase> ServicesCore => Services.Cast<DtvServiceBase>().ToList();

        public override void SortServices()
        {
            Services.Sort(DtvServiceBase<TTuningInfo, TTransponderList>.Comparison);
        }

        /// <summary>
        /// Hides the base Services property, which is read-only and XmlIgnore, with a settable
        /// typed list.
        /// </summary>
        public new List<TServiceBase> Services { get; set; } = new List<TServiceBase>();
    }
}
