using System;

namespace Emby.TV.Dtv.Model.Teletext
{
    /// <summary>
    /// Builds the pages of one magazine from its packets: a header (row 0) ends the page being
    /// filled, which is then ready, and starts the next one.
    /// </summary>
    public class TeletextMagazine
    {
        private TeletextPage currentPage;

        public TeletextMagazine(int magazineNumber)
        {
            MagazineNumber = magazineNumber;
        }

        public event EventHandler<TeletextPageReadyEventArgs> PageReady;

        public event EventHandler<TeletextPageClearedEventArgs> PageCleared;

        public int MagazineNumber { get; }

        public void AddPacket(TeletextPacket packet)
        {
            if (packet.Row == 0)
            {
                var header = new TeletextHeaderPacket(packet);
                if (currentPage != null)
                {
                    PageReady?.Invoke(this, new TeletextPageReadyEventArgs(currentPage));
                }

                // Page numbers are BCD: 0x88 in magazine 8 is page 888; 0xFF is a time filler.
                currentPage = header.Page == 0xFF ? null : new TeletextPage
                {
                    ParentMagazine = this,
                    PageNum = (MagazineNumber * 100) + ((header.Page >> 4) * 10) + (header.Page & 0x0F),
                };
                if (currentPage != null && header.EraseFlag)
                {
                    PageCleared?.Invoke(this, new TeletextPageClearedEventArgs(currentPage.PageNum, packet.Pts));
                }

                return;
            }

            currentPage?.AddPacket(packet);
        }
    }
}
