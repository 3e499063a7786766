/*
 * Parses the descriptor body once, in the constructor; a body shorter than 3 bytes leaves PcrPid
 * at 0 and Items empty.
 */
using System.Collections.Generic;
using System.Text;

namespace Emby.TV.Dtv.Model.Descriptors.Atsc
{
    /// <summary>The ATSC service location descriptor: PCR PID, then 6 bytes per elementary stream.</summary>
    public class ServiceLocationDescriptorAtsc : Descriptor
    {
        public ServiceLocationDescriptorAtsc(byte[] sourceData)
            : base(sourceData)
        {
            var body = Body;
            if (body.Length < 3)
            {
                return;
            }

            // PIDs are 13 bits: the low 5 bits of the first byte and all of the second, e.g. 0xE1
            // 0x00 gives 0x0100.
            PcrPid = (ushort)(((body[0] & 0x1F) << 8) | body[1]);
            var count = body[2];
            // Stops at the declared count or at the first entry that would run past the body, so a
            // count of 3 with 14 body bytes yields one item (9 fits, 15 does not).
            for (var i = 0; i < count && 3 + (i * 6) + 6 <= body.Length; i++)
            {
                // A zero first language byte gives a null LanguageCode; otherwise the three bytes
                // are read as ASCII.
                var item = body.Slice(3 + (i * 6), 6);
                Items.Add(new Item
                {
                    StreamType = item[0],
                    ElementaryPid = (ushort)(((item[1] & 0x1F) << 8) | item[2]),
                    LanguageCode = item[3] == 0 ? null : Encoding.ASCII.GetString(item.Slice(3, 3)),
                });
            }
        }

        public ushort PcrPid { get; }

        public List<Item> Items { get; } = new List<Item>();

        public class Item
        {
            public byte StreamType { get; set; }

            public ushort ElementaryPid { get; set; }

            public string LanguageCode { get; set; }
        }
    }
}
