/*
 * EsInfoLength is summed from the descriptors' SourceData lengths each time it is read, so it
 * follows the list rather than a stored value; an empty list gives 0.
 */
using System.Collections.Generic;
using System.Linq;
using Emby.TV.Dtv.Model.Descriptors;
using Emby.TV.Dtv.Model.Descriptors.Interfaces;

namespace Emby.TV.Dtv.Model.Tables.ProgramMap
{
    /// <summary>An elementary stream entry of a PMT.</summary>
    public class EsInfo : IHasDescriptors
    {
        public byte StreamType { get; set; }

        public ushort ElementaryPid { get; set; }

        public List<Descriptor> Descriptors { get; set; } = new List<Descriptor>();

        public int EsInfoLength => Descriptors.Sum(d => d.SourceData.Length);
    }
}
