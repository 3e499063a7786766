/*
 * Turns the first section of an ATSC system time table into a UTC time in the shared decoding
 * context, along with the id of the packet it came from.
 */
using System;
using System.Buffers.Binary;
using Emby.TV.Dtv.Model.Decoding;
using Emby.TV.Dtv.Model.Tables;

namespace Emby.TV.TsProcessor.Decoding.TableBuilders
{
    /// <summary>Reads the ATSC system time table: GPS seconds since 1980-01-06 less the GPS-UTC offset.</summary>
    public static class SystemTimeBuilder
    {
        public static void HandleTable(BinaryTable src, DecodingContext context)
        {
            var payload = src.Sections[0].PayloadSpan;
            if (payload.Length < 6)
            {
                return;
            }

            // Byte 0 comes before the time, so bytes 1-4 are the GPS seconds and byte 5 the
            // offset; the subtraction runs in double, so an offset larger than the seconds cannot
            // wrap.
            var gpsSeconds = BinaryPrimitives.ReadUInt32BigEndian(payload.Slice(1, 4));
            var offset = payload[5];
            context.SttDateTime = new DateTime(1980, 1, 6, 0, 0, 0, DateTimeKind.Utc).AddSeconds((double)gpsSeconds - offset);
            context.SttPacketId = src.LastPacketId;
        }
    }
}
