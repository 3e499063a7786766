/*
 * Wraps a row-0 teletext packet and decodes its page number, erase flag and subcode from data
 * bytes 6 to 11; any other row is rejected.
 */
using System.IO;

namespace Emby.TV.Dtv.Model.Teletext
{
    public class TeletextHeaderPacket : TeletextPacket
    {
        public TeletextHeaderPacket(TeletextPacket basePacket) : base(basePacket)
        {
            if (basePacket.Row != 0)
                throw new InvalidDataException("Non-header packet passed to constructor of header packet class");

            // Two decoded values are combined as high and low parts: 3 from Data[7] and 5 from
            // Data[6] give (3 << 4) + 5 = 53.
            Page =
                (ushort)
                    ((Utils.UnHam84(Data[7]) << 4) + Utils.UnHam84(Data[6]));
            EraseFlag = (Utils.UnHam84(Data[9]) & 8) == 8;
            Subcode =
                (Utils.UnHam84(Data[11]) << 24) +
                (Utils.UnHam84(Data[10]) << 16) +
                (Utils.UnHam84(Data[9]) << 8) + Utils.UnHam84(Data[8]);
        }

        public ushort Page { get; }

        public bool EraseFlag { get; }

        public int Subcode { get; }
    }
}
