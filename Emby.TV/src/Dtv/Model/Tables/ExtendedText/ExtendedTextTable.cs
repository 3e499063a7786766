/*
 * Keeps its items in a ConcurrentDictionary, which allows adds and lookups from several threads
 * without extra locking; the version and protocol numbers are plain settable values.
 */
using System.Collections.Concurrent;
using Emby.TV.Dtv.Model.Decoding;

namespace Emby.TV.Dtv.Model.Tables.ExtendedText
{
    /// <summary>The ATSC extended texts read from one PID, by ETM id.</summary>
    public class ExtendedTextTable
    {
        public ExtendedTextTable(ushort pid, DecodingContext decodingContext)
        {
            Pid = pid;
        }

        public ushort Pid { get; }

        public byte VersionNumber { get; set; }

        public byte ProtocolVersion { get; set; }

        public ConcurrentDictionary<int, ExtendedTextItem> Items { get; } = new ConcurrentDictionary<int, ExtendedTextItem>();
    }
}
