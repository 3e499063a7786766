namespace Emby.TV.Dtv.Model.Common
{
    /// <summary>
    /// The constants
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// 27MHz - The decoder system clock frequency (Hz)
        /// </summary>
        public const uint SystemClockFrequency = 27000000;

        /// <summary>
        /// 300 - The system clock subfactor
        /// </summary>
        public const uint SystemClockSubfactor = 300;

        /// <summary>
        /// 90 KHz - The program clock subfrequency (KHz)
        /// </summary>
        public const uint SystemClockSubFrequency = 90000;

        /// <summary>
        /// The default size of ts packets in bytes
        /// </summary>
        public const int DefaultPacketSize = 188;

        /// <summary>
        /// The clean Reed Solomon packet size
        /// </summary>
        public const int DefaultRsPacketSize = 204;

        /// <summary>
        /// The byte which every ts packet must begin with - sync byte
        /// </summary>
        public const byte SyncByte = 0x47;

        /// <summary>
        /// The conditional number of packets which must be sync in order to continue
        /// </summary>
        public const int RequiredSyncPackets = 4;

        /// <summary>
        /// The mask for the continuity counter
        /// </summary>
        public const short ContinuityMask = 0x0F;

        /// <summary>
        /// The size of the largest supported descriptor
        /// </summary>
        public const int MaxDescriptorSize = 257;

        /// <summary>
        /// The size of a typical short section header
        /// </summary>
        public const int ShortSectionHeaderSize = 3;

        /// <summary>
        /// The size of a typical long section header
        /// </summary>
        public const int LongSectionHeaderSize = 8;

        /// <summary>
        /// The size of the section crc32 in bytes
        /// </summary>
        public const int SectionCrc32Size = 4;

        /// <summary>
        /// The maximum section size of a table with a private section_syntax_indicator = 0
        /// </summary>
        public const int MaxPsiSectionSize = 1024;

        /// <summary>
        /// The maximum section size a table with a private section_syntax_indicator = 0
        /// </summary>
        public const int MaxPrivateSectionSize = 4096;

        /// <summary>
        /// An absolute minimum size of a short section must be this size
        /// </summary>
        public const int MinShortSectionSize = 3;

        /// <summary>
        /// An absolute minimum size of a long section must be this size
        /// </summary>
        public const int MinLongSectionSize = 12;

        /// <summary>
        /// The maximum payload size of a psi short section
        /// </summary>
        public const int MaxPsiShortSectionPayloadSize = MaxPsiSectionSize - MinShortSectionSize;

        /// <summary>
        /// The maximum payload size of a psi long section
        /// </summary>
        public const int MaxPsiLongSectionPayloadSize = MaxPsiSectionSize - MinLongSectionSize;

        /// <summary>
        /// The maximum payload size of a private short section
        /// </summary>
        public const int MaxPrivateShortSectionPayloadSize = MaxPrivateSectionSize - MinShortSectionSize;

        /// <summary>
        /// The maximum payload size of a private long section
        /// </summary>
        public const int MaxPrivateLongSectionPayloadSize = MaxPrivateSectionSize - MinLongSectionSize;
    }
}
