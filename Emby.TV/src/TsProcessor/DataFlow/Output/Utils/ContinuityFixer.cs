/*
 * Rewrites the 4-bit continuity counter of packets on chosen PIDs, so each such PID carries an
 * unbroken sequence 1, 2, …, 15, 0, 1 whatever counters the packets arrived with.
 */
using System.Collections.Generic;
using Emby.TV.Dtv.Model.Packets;

namespace Emby.TV.TsProcessor.DataFlow.Output.Utils;

public class ContinuityFixer
{
    private readonly Dictionary<ushort, ushort> continuityStates;

    public ContinuityFixer(List<ushort> pidsToHandle)
    {
        continuityStates = new();
        foreach (var pid in pidsToHandle)
        {
            AddPid(pid);
        }
    }

    public void AddPid(ushort pid)
    {
        if (!continuityStates.ContainsKey(pid))
        {
            // Starts at 0, so the first packet fixed on this PID gets counter 1.
            continuityStates.Add(pid, 0);
        }
    }

    public void FixContinuity(TsPacket tsPacket)
    {
        // Packets on PIDs that were never added are left untouched.
        if (!continuityStates.ContainsKey(tsPacket.Pid))
        {
            return;
        }

        AdvanceCounter(tsPacket.Pid);
        tsPacket.SetContinuityCounter(continuityStates[tsPacket.Pid]);
    }

    private void AdvanceCounter(ushort pid)
    {
        // The counter field holds four bits, so 15 + 1 = 16 wraps to 0.
        var ccVal = (ushort)(continuityStates[pid] + 1);
        if (ccVal > 15)
        {
            ccVal = 0;
        }

        continuityStates[pid] = ccVal;
    }
}
