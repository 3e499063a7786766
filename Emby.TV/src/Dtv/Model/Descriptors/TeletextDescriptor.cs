using System.Collections.Generic;
using System.Text;
using Emby.TV.Dtv.Model.Descriptors.Interfaces;

namespace Emby.TV.Dtv.Model.Descriptors
{
    /// <summary>The DVB teletext descriptor: 5 bytes per page (language, type, magazine, page).</summary>
    public class TeletextDescriptor : Descriptor, ILanguageSpecificDescriptor
    {
        public TeletextDescriptor(byte[] sourceData)
            : base(sourceData)
        {
            var body = Body;
            for (var i = 0; i + 5 <= body.Length; i += 5)
            {
                var magazine = body[i + 3] & 0x07;
                Languages.Add(new Language
                {
                    Iso639LanguageCode = Encoding.ASCII.GetString(body.Slice(i, 3)),
                    TeletextTypeCode = (byte)(body[i + 3] >> 3),
                    TeletextType = (body[i + 3] >> 3).ToString(),
                    Magazine = (byte)(magazine == 0 ? 8 : magazine),
                    PageNumber = body[i + 4],
                });
            }
        }

        public List<Language> Languages { get; } = new List<Language>();

        public string Iso639LanguageCode => Languages.Count > 0 ? Languages[0].Iso639LanguageCode : null;

        public class Language
        {
            public string Iso639LanguageCode { get; set; }

            /// <summary>1 initial page, 2 subtitle page, 5 subtitle page for the hearing impaired.</summary>
            public byte TeletextTypeCode { get; set; }

            public string TeletextType { get; set; }

            public byte Magazine { get; set; }

            /// <summary>The page number in BCD, e.g. 0x88 for page 888 with magazine 8.</summary>
            public byte PageNumber { get; set; }
        }
    }
}
