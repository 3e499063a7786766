/*
 * Splits a subtitling descriptor body into 8-byte language entries and exposes the first entry's
 * code through the language-specific interface.
 */
using System.Collections.Generic;
using System.Text;
using Emby.TV.Dtv.Model.Descriptors.Interfaces;

namespace Emby.TV.Dtv.Model.Descriptors
{
    /// <summary>The DVB subtitling descriptor: 8 bytes per language.</summary>
    public class SubtitlingDescriptor : Descriptor, ILanguageSpecificDescriptor
    {
        public SubtitlingDescriptor(byte[] sourceData)
            : base(sourceData)
        {
            var body = Body;
            // Bytes that do not fill a whole entry are ignored: a 20-byte body gives entries at 0
            // and 8, and its last 4 bytes are dropped.
            for (var i = 0; i + 8 <= body.Length; i += 8)
            {
                // The type byte is kept as two uppercase hex digits, and both page ids are read as
                // big-endian 16-bit values.
                Languages.Add(new Language
                {
                    Iso639LanguageCode = Encoding.ASCII.GetString(body.Slice(i, 3)),
                    SubtitlingType = body[i + 3].ToString("X2"),
                    CompositionPageId = (ushort)((body[i + 4] << 8) | body[i + 5]),
                    AncillaryPageId = (ushort)((body[i + 6] << 8) | body[i + 7]),
                });
            }
        }

        public List<Language> Languages { get; } = new List<Language>();

        public string Iso639LanguageCode => Languages.Count > 0 ? Languages[0].Iso639LanguageCode : null;

        public class Language
        {
            public string Iso639LanguageCode { get; set; }

            public string SubtitlingType { get; set; }

            public ushort CompositionPageId { get; set; }

            public ushort AncillaryPageId { get; set; }
        }
    }
}
