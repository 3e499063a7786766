/*
 * Supplies HDHomeRun channel commands as pairs of two strings.
 */
using System;
using System.Collections.Generic;

namespace Emby.LiveTV.TunerHosts.HdHomerun
{
    public interface IHdHomerunChannelCommands
    {
        IEnumerable<Tuple<string, string>> GetCommands();
    }
}
