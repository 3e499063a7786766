/*
 * Pairs a decoded text with the ETM, source and event ids it belongs to.
 */
namespace Emby.TV.Dtv.Model.Tables.ExtendedText
{
    public class ExtendedTextItem
    {
        public int EtmId { get; set; }

        public ushort SourceId { get; set; }

        public ushort EventId { get; set; }

        public AtscText Text { get; set; }
    }
}
