/*
 * Splits a tag-length descriptor loop into descriptor objects and picks each class from the tag
 * byte. The DTV standard decides how tags that mean different things in DVB and ATSC are read. The
 * table builders call it for PMT and SDT descriptor loops.
 */
using System;
using System.Collections.Generic;
using Emby.TV.Dtv.Model.Common.Enums;
using Emby.TV.Dtv.Model.Descriptors;
using Emby.TV.Dtv.Model.Descriptors.Atsc;

namespace Emby.TV.TsProcessor.Decoding
{
    public static class DescriptorParser
    {
        /// <summary>Reads a descriptor loop; a descriptor that runs past the end stops the loop.</summary>
        public static List<Descriptor> ParseDescriptors(ReadOnlySpan<byte> data, DtvStandard standard)
        {
            var list = new List<Descriptor>();
            // Each descriptor is its tag, its length byte, then that many bytes. Bytes 0x0A 0x04
            // followed by four more make a 6-byte descriptor. Leftover bytes shorter than their
            // stated length are dropped.
            while (data.Length >= 2 && data.Length >= 2 + data[1])
            {
                // Copied, so each descriptor owns its raw bytes apart from the section buffer.
                var raw = data.Slice(0, 2 + data[1]).ToArray();
                data = data.Slice(raw.Length);
                list.Add(Create(raw, standard));
            }

            return list;
        }

        private static Descriptor Create(byte[] raw, DtvStandard standard)
        {
            // Tags 0x81 and 0xCC mean AC-3 and E-AC-3 only outside DVB, and 0xA1 only in ATSC. Any
            // other tag gets a plain Descriptor holding its raw bytes.
            switch (raw[0])
            {
                case 0x0A: return new Iso639LanguageDescriptor(raw);
                case 0x48: return new ServiceDescriptor(raw);
                case 0x52: return new StreamIdentifierDescriptor(raw);
                case 0x56: return new TeletextDescriptor(raw);
                case 0x59: return new SubtitlingDescriptor(raw);
                case 0x6A: return new Ac3Descriptor(raw);
                case 0x7A: return new Eac3Descriptor(raw);
                case 0x81 when standard != DtvStandard.Dvb: return new Ac3Descriptor(raw);
                case 0xCC when standard != DtvStandard.Dvb: return new Eac3Descriptor(raw);
                case 0xA1 when standard == DtvStandard.Atsc: return new ServiceLocationDescriptorAtsc(raw);
                default: return new Descriptor(raw);
            }
        }
    }
}
