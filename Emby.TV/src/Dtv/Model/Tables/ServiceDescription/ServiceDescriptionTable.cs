/*
 * An SDT whose transport stream id is stored in the inherited table id extension, so setting
 * either property changes both.
 */
using System.Collections.Generic;

namespace Emby.TV.Dtv.Model.Tables.ServiceDescription
{
    public class ServiceDescriptionTable : TableBase
    {
        public ushort TransportStreamId
        {
            get => TableIdExtension;
            set => TableIdExtension = value;
        }

        public ushort OriginalNetworkId { get; set; }

        /// <summary>Services by service id (the program number).</summary>
        public Dictionary<ushort, ServiceDescriptionItem> Items { get; set; } = new Dictionary<ushort, ServiceDescriptionItem>();
    }
}
