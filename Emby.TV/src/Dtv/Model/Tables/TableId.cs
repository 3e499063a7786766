/*
 * Names table_id byte values; BinaryTable casts its first section's id to this enum, so a byte
 * with no member here still converts, just without a name.
 */
namespace Emby.TV.Dtv.Model.Tables
{
    /// <summary>The table_id of a PSI/SI section.</summary>
    public enum TableId : byte
    {
        PAT = 0x00,
        CAT = 0x01,
        PMT = 0x02,
        NIT = 0x40,
        NITOther = 0x41,
        SDT = 0x42,
        SDTOther = 0x46,
        BAT = 0x4A,
        EITPresentFollowing = 0x4E,
        EITPresentFollowingOther = 0x4F,
        EITSchedule = 0x50,
        TDT = 0x70,
        TOT = 0x73,
        MGT = 0xC7,
        TVCT = 0xC8,
        CVCT = 0xC9,
        EITAtsc = 0xCB,
        ETT = 0xCC,
        STT = 0xCD,
        SpliceInfo = 0xFC,
    }
}
