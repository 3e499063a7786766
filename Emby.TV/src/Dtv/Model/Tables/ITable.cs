using Emby.TV.Dtv.Model.Descriptors.Interfaces;

namespace Emby.TV.Dtv.Model.Tables
{
    /// <summary>
    /// Represents a dvb table
    /// </summary>
    public interface ITable : IHasDescriptors
    {
        /// <summary>
        /// The PID of the pointer field
        /// </summary>
        ushort Pid { get; set; }

        /// <summary>
        /// The byte that determines where the table begins
        /// </summary>
        byte PointerField { get; set; }

        /// <summary>
        /// Total length of the table (this + pointer field)
        /// </summary>
        short SectionLength { get; set; }

        /// <summary>
        /// Get-only, unlike the other members, so it cannot be assigned through this interface.
        /// </summary>
        TableId TableId { get; }
    }
}
