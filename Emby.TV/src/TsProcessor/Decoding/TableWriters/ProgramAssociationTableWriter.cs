/*
 * Builds the PAT body from the program map and hands it to the base writer as section 0 of 0.
 */
using System;
using System.Buffers.Binary;
using Emby.TV.Dtv.Model.Decoding;
using Emby.TV.Dtv.Model.Packets;
using Emby.TV.Dtv.Model.Tables.ProgramAssociation;

namespace Emby.TV.TsProcessor.Decoding.TableWriters
{
    internal class ProgramAssociationTableWriter : BaseTableWriter
    {
        public ProgramAssociationTableWriter(DecodingContext decodingContext)
            : base(decodingContext)
        {
        }

        /// <summary>One 4-byte entry per program: program number, then its PMT PID.</summary>
        public TsPacketGroup CreatePackets(ProgramAssociationTable table)
        {
            var body = new byte[table.PidProgramNumberMap.Count * 4];
            var offset = 0;
            foreach (var entry in table.PidProgramNumberMap)
            {
                BinaryPrimitives.WriteUInt16BigEndian(body.AsSpan(offset), entry.Value);
                // Key is the PID and Value the program number; 0xE000 sets the three reserved bits
                // above the 13-bit PID.
                BinaryPrimitives.WriteUInt16BigEndian(body.AsSpan(offset + 2), (ushort)(0xE000 | (entry.Key & 0x1FFF)));
                offset += 4;
            }

            // In a PAT the table id extension carries the transport stream id.
            table.TableIdExtension = table.TransportStreamId;
            return CreatePackets(table, body, 0, 0);
        }
    }
}
