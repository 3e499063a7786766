/*
 * Fixed transport stream PID values for tables and streams defined by MPEG, DVB and ATSC. PIDs are
 * 13-bit, so every value lies between 0 and 0x1FFF.
 */
namespace Emby.TV.Dtv.Model.Packets
{
    public static class PidType
    {
        /// <summary>
        /// All ISDB/DVB and ATSC PIDS
        /// </summary>
        public const ushort PatPid = 0;
        public const ushort CatPid = 1;
        public const ushort TsDescPid = 2;
        /// <summary>
        /// MpegLastPid closes the low range 0 to 0xF, which starts at the PAT, CAT and TSDT PIDs.
        /// </summary>
        public const ushort MpegLastPid = 0xF;
        public const ushort NitPid = 0x10;

        /// <summary>
        /// SDT and BAT share PID 0x11 and are told apart by table_id, so the PID alone does not
        /// identify the table.
        /// </summary>
        public const ushort SdtPid = 0x11;
        public const ushort BatPid = 0x11;

        public const ushort EitPid = 0x12;
        public const ushort RstPid = 0x13;

        /// <summary>
        /// TDT and TOT share PID 0x14 in the same way.
        /// </summary>
        public const ushort TdtPid = 0x14;
        public const ushort TotPid = 0x14;

        public const ushort NetSyncPid = 0x15;
        public const ushort RntPid = 0x16;
        public const ushort InbandPid = 0x1C;
        public const ushort MeasurementPid = 0x1D;
        public const ushort DitPid = 0x1E;
        public const ushort SitPid = 0x1F;

        /// <summary>
        /// DvbLastPid equals SitPid (0x1F) and ends the DVB range.
        /// </summary>
        public const ushort DvbLastPid = 0x1F;

        /// <summary>
        /// Pid for the SpliceInfoSection defined in ANSI/SCTE 35 2015
        /// </summary>
        public const ushort SpliceInfoPid = 2048;

        /// <summary>
        /// ATSC PIDS
        /// </summary>
        public const ushort AtscFirstPid = 0x1FF0;
        public const ushort AtscPatEPid = 0x1FF7;
        public const ushort AtscPsipTsePid = 0x1FF9;
        public const ushort AtscPsipPid = 0x1FFB;
        /// <summary>
        /// AtscLastPid, 0x1FFE, ends the ATSC range just below the NULL PID.
        /// </summary>
        public const ushort AtscLastPid = 0x1FFE;

        /// <summary>
        /// The NULL Pid
        /// </summary>
        public const ushort NullPid = 0x1FFF;
    }
}
