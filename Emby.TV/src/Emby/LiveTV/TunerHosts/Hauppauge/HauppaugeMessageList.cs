/*
 * Command names for messages exchanged with a Hauppauge tuner host. Each constant's value is
 * exactly its own name, so renaming a constant leaves what is sent unchanged, but editing its
 * string changes it. Start and stop commands come in pairs, for both the server and channel
 * streams.
 */
namespace Emby.LiveTV.TunerHosts.Hauppauge
{
    public static class HauppaugeMessageList
    {
        public const string StartServer = "StartServer";
        public const string StopServer = "StopServer";
        public const string IsRunning = "IsRunning";
        public const string IsAvailable = "IsAvailable";
        public const string GetTunerInfos = "GetTunerInfos";
        public const string GetChannels = "GetChannels";
        public const string GetChannelStream = "GetChannelStream";
        public const string GetChannelStreamMediaSources = "GetChannelStreamMediaSources";
        public const string GetSettings = "GetSettings";
        public const string SetSettings = "SetSettings";
        public const string StopChannelStream = "StopChannelStream";
        public const string GetBoards = "GetBoards";
    }
}
