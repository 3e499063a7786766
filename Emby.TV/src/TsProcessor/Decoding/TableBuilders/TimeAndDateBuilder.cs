/*
 * Demuxes sections on the DVB time PID and stores the UTC time of each TDT or TOT section, with
 * the current packet id, in the shared decoding context; sections with other table ids are
 * dropped.
 */
using System;
using Emby.TV.Dtv.Model.Decoding;
using Emby.TV.Dtv.Model.Packets;
using Emby.TV.Dtv.Model.Sections;
using Emby.TV.Dtv.Model.Tables;
using MediaBrowser.Model.Logging;

namespace Emby.TV.TsProcessor.Decoding.TableBuilders
{
    /// <summary>Reads the DVB time and date (TDT) and time offset (TOT) tables from PID 0x14.</summary>
    public class TimeAndDateBuilder : SectionDemux
    {
        public TimeAndDateBuilder(DecodingContext decodingContext, ILogger logger)
            : base(TsConstants.DvbTdtPid, decodingContext, null)
        {
        }

        protected override void HandleTable(BinaryTable src)
        {
        }

        protected override void HandleSection(Section section)
        {
            // Three header bytes (table id and section length) come before the 5-byte UTC time, so
            // 8 bytes is the least a time can be read from.
            if (section.Data.Length < 8)
            {
                return;
            }

            var utc = ReadUtc(section.Data.AsSpan(3, 5));
            if (utc == null)
            {
                return;
            }

            if (section.TableId == (byte)TableId.TDT)
            {
                DecodingContext.TdtDateTime = utc;
                DecodingContext.TdtPacketId = CurrentPacketId;
            }
            else if (section.TableId == (byte)TableId.TOT)
            {
                DecodingContext.TotDateTime = utc;
                DecodingContext.TotPacketId = CurrentPacketId;
            }
        }

        /// <summary>A DVB UTC time: the Modified Julian Date in 16 bits, then hours, minutes and seconds in BCD.</summary>
        public static DateTime? ReadUtc(ReadOnlySpan<byte> data)
        {
            var mjd = (data[0] << 8) | data[1];
            // Two decimal digits per byte: 0x59 gives 5*10+9 = 59.
            int Bcd(byte b) => ((b >> 4) * 10) + (b & 0x0F);
            var time = new TimeSpan(Bcd(data[2]), Bcd(data[3]), Bcd(data[4]));
            // An MJD of 0xFFFF, or a time of a day or more (hours 0x24 gives 24:00:00), yields
            // null, and the context keeps its previous value.
            if (mjd == 0xFFFF || time.TotalDays >= 1)
            {
                return null;
            }

            // MJD 0 is the epoch day itself, and each unit adds one day before the time of day is
            // added.
            return new DateTime(1858, 11, 17, 0, 0, 0, DateTimeKind.Utc).AddDays(mjd).Add(time);
        }
    }
}
