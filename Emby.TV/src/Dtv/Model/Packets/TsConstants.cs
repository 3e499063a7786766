/*
 * Gathers well-known PIDs, the 27 MHz system clock and the packet length under transport-stream
 * names, each an alias of a constant in PidType or Common.Constants.
 */
namespace Emby.TV.Dtv.Model.Packets
{
    public static class TsConstants
    {
        public const ushort PatPid = PidType.PatPid;
        public const ushort NullPid = PidType.NullPid;
        public const ushort DvbSdtPid = PidType.SdtPid;
        public const ushort DvbTdtPid = PidType.TdtPid;
        public const ushort AtscPsipPid = PidType.AtscPsipPid;

        /// <summary>The system clock, 27 MHz.</summary>
        public const ulong Hz27M = Common.Constants.SystemClockFrequency;

        public const int TsPacketLength = Common.Constants.DefaultPacketSize;
    }
}
