/*
 * Chooses which audio streams are used: the first two-channel stream, the first AC-3 stream, or
 * all of them.
 */
using System.ComponentModel;

namespace Emby.TV.Dtv.Model.Options.Enums
{
    public enum AudioStreamSelectionMode
    {
        [Description("First 2-Channel Stream")]FirstTwoChannelStream,
        [Description("First AC-3 Stream")]FirstAc3Stream,
        [Description("All Audio Streams")]AllAudioStreams
    }
}
