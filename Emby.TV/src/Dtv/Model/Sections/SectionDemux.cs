/*
 * Turns the packets of one PID into sections using a pending byte buffer and a synced flag. On a
 * unit-start packet the pointer field splits the payload: bytes before it finish the buffered
 * section, bytes after it start a new buffer. ReadSections cuts complete sections off the buffer
 * front, and both handlers run synchronously inside AddPacket.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Emby.TV.Dtv.Model.Decoding;
using Emby.TV.Dtv.Model.Packets;
using Emby.TV.Dtv.Model.Tables;

namespace Emby.TV.Dtv.Model.Sections
{
    /// <summary>
    /// Gathers the sections of one PID from its packets. Each valid section goes to HandleSection;
    /// once all sections of a table version are in, the table goes to HandleTable, and again only
    /// when its content changes.
    /// </summary>
    public abstract class SectionDemux
    {
        /// <summary>
        /// Bytes of the section being assembled plus any sections after it.
        /// </summary>
        private readonly List<byte> pending = new List<byte>();
        private readonly Dictionary<(byte, ushort), SortedDictionary<byte, Section>> tables = new Dictionary<(byte, ushort), SortedDictionary<byte, Section>>();
        private readonly Dictionary<(byte, ushort), string> handled = new Dictionary<(byte, ushort), string>();
        /// <summary>
        /// False until a unit-start packet locates a section start; other payloads are dropped
        /// while false.
        /// </summary>
        private bool synced;

        protected SectionDemux(ushort pid, DecodingContext decodingContext, DemuxCounters counters)
        {
            Pid = pid;
            DecodingContext = decodingContext;
            Counters = counters ?? new DemuxCounters();
        }

        public ushort Pid { get; }

        protected DecodingContext DecodingContext { get; }

        protected DemuxCounters Counters { get; }

        /// <summary>The ID of the packet being read, the one that completes a section in the handlers.</summary>
        protected long CurrentPacketId { get; private set; }

        public virtual void AddPacket(TsPacket packet)
        {
            Counters.Packets++;
            CurrentPacketId = packet.ID;
            var payload = packet.PayloadSpan;
            if (payload.IsEmpty)
            {
                return;
            }

            if (packet.PayloadUnitStartIndicator)
            {
                var pointer = payload[0];
                // A pointer past the payload end leaves no section start here, so buffered bytes
                // are dropped.
                if (pointer + 1 > payload.Length)
                {
                    pending.Clear();
                    synced = false;
                    return;
                }

                // The bytes before the pointer end the section already begun.
                if (synced)
                {
                    pending.AddRange(payload.Slice(1, pointer));
                    ReadSections();
                }

                // The earlier section's leftover bytes, complete or not, are discarded before the
                // new section starts.
                pending.Clear();
                pending.AddRange(payload.Slice(1 + pointer));
                synced = true;
            }
            else if (synced)
            {
                pending.AddRange(payload);
            }

            if (synced)
            {
                ReadSections();
            }
        }

        protected abstract void HandleTable(BinaryTable src);

        protected abstract void HandleSection(Section section);

        private void ReadSections()
        {
            while (pending.Count >= 3 && pending[0] != 0xFF)
            {
                // The length is the 12-bit section_length plus the 3 header bytes: 0xB0 0x0D after
                // the table id gives 13 + 3 = 16.
                var length = 3 + (((pending[1] & 0x0F) << 8) | pending[2]);
                if (pending.Count < length)
                {
                    return;
                }

                var section = new Section(pending.GetRange(0, length).ToArray());
                pending.RemoveRange(0, length);
                // A bad CRC is counted and skipped; its length field still marked where the next
                // section starts.
                if (!section.IsValid)
                {
                    Counters.CrcErrors++;
                    continue;
                }

                Counters.Sections++;
                HandleSection(section);
                CollectTable(section);
            }

            // Stuffing (0xFF) ends the sections of this packet.
            if (pending.Count > 0 && pending[0] == 0xFF)
            {
                pending.Clear();
                synced = false;
            }
        }

        private void CollectTable(Section section)
        {
            if (!section.IsCurrent)
            {
                return;
            }

            var key = (section.TableId, section.TableIdExtension);
            // A first section, a new version or a changed last section number starts a fresh set,
            // dropping the old sections.
            if (!tables.TryGetValue(key, out var sections) || sections.Values.First().Version != section.Version
                || sections.Values.First().LastSectionNumber != section.LastSectionNumber)
            {
                sections = new SortedDictionary<byte, Section>();
                tables[key] = sections;
            }

            sections[section.SectionNumber] = section;
            // Complete once it holds last section number + 1 entries; with last number 2, that
            // means sections 0, 1 and 2.
            if (sections.Count != section.LastSectionNumber + 1)
            {
                return;
            }

            // A repeated table with the same bytes is handed on once.
            var signature = string.Join(",", sections.Values.Select(s => s.SectionSyntaxIndicator ? s.Crc32.ToString() : Convert.ToBase64String(s.Data)));
            // Short sections have no CRC, so their Base64 data stands in for it in the signature.
            if (handled.TryGetValue(key, out var last) && last == signature)
            {
                return;
            }

            handled[key] = signature;
            Counters.Tables++;
            // The section set stays stored, so repeats of this version replace entries and are
            // checked again.
            HandleTable(new BinaryTable(Pid, sections.Values.ToList()) { LastPacketId = CurrentPacketId });
        }
    }
}
