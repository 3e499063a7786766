using System;

namespace Emby.TV.Dtv.Model.Teletext
{
    /// <summary>
    /// One teletext packet (EBU data unit): id, length, field, framing code, two Hamming-coded
    /// address bytes and 40 data bytes. The bytes after the framing code come in transmission
    /// order (least significant bit first) and are stored reversed, ready to decode.
    /// </summary>
    public class TeletextPacket
    {
        public const int DataUnitLength = 46;

        public TeletextPacket(byte[] dataUnit, ulong pts)
        {
            Data = new byte[DataUnitLength];
            Array.Copy(dataUnit, Data, Math.Min(dataUnit.Length, DataUnitLength));
            for (var i = 4; i < Data.Length; i++)
            {
                Data[i] = Utils.Reverse(Data[i]);
            }

            Pts = pts;
            var address = Utils.UnHam84(Data[4]) | (Utils.UnHam84(Data[5]) << 4);
            Magazine = (byte)((address & 7) == 0 ? 8 : address & 7);
            Row = (byte)(address >> 3);
        }

        public TeletextPacket(TeletextPacket basePacket)
        {
            Data = basePacket.Data;
            Pts = basePacket.Pts;
            Magazine = basePacket.Magazine;
            Row = basePacket.Row;
        }

        public byte[] Data { get; }

        public ulong Pts { get; }

        public byte Magazine { get; }

        public byte Row { get; }
    }
}
