/*
 * Holds one service's SDT entry as plain settable values, with a descriptor list that starts empty
 * rather than null.
 */
using System.Collections.Generic;
using Emby.TV.Dtv.Model.Descriptors;
using Emby.TV.Dtv.Model.Descriptors.Interfaces;

namespace Emby.TV.Dtv.Model.Tables.ServiceDescription
{
    public class ServiceDescriptionItem : IHasDescriptors
    {
        public ushort ServiceId { get; set; }

        public bool EitScheduleFlag { get; set; }

        public bool EitPresentFollowingFlag { get; set; }

        public byte RunningStatus { get; set; }

        public bool FreeCaMode { get; set; }

        public List<Descriptor> Descriptors { get; set; } = new List<Descriptor>();
    }
}
