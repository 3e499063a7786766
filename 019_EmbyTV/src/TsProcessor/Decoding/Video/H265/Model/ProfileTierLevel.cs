using System;

namespace Emby.TV.TsProcessor.Decoding.Video.H265.Model;

/// <summary>
/// As a ref struct it cannot be boxed, stored in a class field, or captured by a lambda or async
/// method.
/// </summary>
internal ref struct ProfileTierLevel
{
    public byte general_profile_space;
    public bool general_tier_flag;
    public byte general_profile_idc;

    /// <summary>
    /// Holds 32 bits, one compatibility flag per profile index.
    /// </summary>
    public uint general_profile_compatibility_flag;
    public bool general_progressive_source_flag;
    public bool general_interlaced_source_flag;
    public bool general_non_packed_constraint_flag;
    public bool general_frame_only_constraint_flag;

    public byte general_level_idc;

    /// <summary>
    /// SubLayerPresentFlags Profile | Level.
    /// </summary>
    [Flags]
    private enum SubLayerFlags : byte
    {
        None = 0,
        ProfilePresent = 1,
        LevelPresent = 2
    }
}
