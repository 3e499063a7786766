/*
 * Holds a 25-row teletext page that packets fill character by character, keeping the timestamp of
 * the latest packet added.
 */
namespace Emby.TV.Dtv.Model.Teletext
{
    public class TeletextPage
    {
        public TeletextRow[] Rows { get; set; } = new TeletextRow[25];

        public TeletextPage()
        {
            Clear();
        }

        public TeletextMagazine ParentMagazine { get; set; }

        public int PageNum { get; set; }

        public ulong Pts { get; set; }

        public void AddPacket(TeletextPacket packet)
        {
            Pts = packet.Pts;
            // Rows 24 and above only update Pts; lower rows take 40 characters from data bytes 6
            // to 45.
            if (packet.Row < 24)
                for (var a = 0; a < 40; a++)
                {
                    var t = (char) Utils.ParityChar(packet.Data[6 + a]);
                    // A decoded zero becomes a space so GetPlainRow keeps it instead of stripping
                    // it as a control character.
                    if (t == 0)
                        t = ' ';
                    Rows[packet.Row].SetChar(a, t);
                }
        }

        public void Clear()
        {
            for (var t = 0; t < Rows.Length; t++)
            {
                Rows[t] = new TeletextRow {RowNum = t};
            }
        }
    }
}
