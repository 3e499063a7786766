namespace Emby.TV.TsProcessor
{
    public static class Constants
    {
        /// <summary>The transport stream packet size in bytes.</summary>
        public const int PacketSize = Dtv.Model.Common.Constants.DefaultPacketSize;

        public const byte SyncByte = Dtv.Model.Common.Constants.SyncByte;
    }
}
