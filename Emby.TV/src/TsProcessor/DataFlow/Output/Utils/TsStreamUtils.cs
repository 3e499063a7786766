/*
 * Exposes the PAT PID under the output utilities' own name.
 */
namespace Emby.TV.TsProcessor.DataFlow.Output.Utils
{
    public static class TsStreamUtils
    {
        public const ushort PidPat = Dtv.Model.Packets.PidType.PatPid;
    }
}
