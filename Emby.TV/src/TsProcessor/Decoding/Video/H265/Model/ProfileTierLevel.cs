/*
 * Parses the HEVC profile_tier_level structure from a bit reader into a stack-only struct. It
 * keeps only the general profile, tier, compatibility flags, source flags and level. The reader
 * must start at the structure, and the constructor consumes all of it, sub-layer fields included,
 * so the reader ends at the next syntax element. The level is read whether or not the profile is
 * present.
 */
using System;
using Emby.TV.TsProcessor.Decoding.Video.Common;

namespace Emby.TV.TsProcessor.Decoding.Video.H265.Model;

internal ref struct ProfileTierLevel
{
    public byte general_profile_space;
    public bool general_tier_flag;
    public byte general_profile_idc;

    public uint general_profile_compatibility_flag;
    public bool general_progressive_source_flag;
    public bool general_interlaced_source_flag;
    public bool general_non_packed_constraint_flag;
    public bool general_frame_only_constraint_flag;

    public byte general_level_idc;

    /// <summary>
    /// Reads profile_tier_level(profilePresentFlag, maxNumSubLayersMinus1); maxSubLayers is the
    /// number of sub-layers (minus1 + 1). The sub-layer entries are read over.
    /// </summary>
    public ProfileTierLevel(ref BitReader reader, bool profilePresentFlag, int maxSubLayers)
    {
        this = default;
        if (profilePresentFlag)
        {
            general_profile_space = reader.ReadByte(2);
            general_tier_flag = reader.ReadBitBool();
            general_profile_idc = reader.ReadByte(5);
            // The 32 compatibility flags are read as two 16-bit halves, high half first, and
            // joined into one uint.
            general_profile_compatibility_flag = ((uint)reader.ReadInt(16) << 16) | (uint)reader.ReadInt(16);
            general_progressive_source_flag = reader.ReadBitBool();
            general_interlaced_source_flag = reader.ReadBitBool();
            general_non_packed_constraint_flag = reader.ReadBitBool();
            general_frame_only_constraint_flag = reader.ReadBitBool();
            // Skips the remaining 44 general constraint bits, which this struct does not keep.
            reader.SkipBits(44);
        }

        general_level_idc = reader.ReadByte(8);

        var maxNumSubLayersMinus1 = maxSubLayers - 1;
        // Holds one entry per sub-layer, in up to eight slots, recording whether that sub-layer's
        // profile block and level byte follow.
        Span<SubLayerFlags> subLayers = stackalloc SubLayerFlags[8];
        for (var i = 0; i < maxNumSubLayersMinus1; i++)
        {
            subLayers[i] = (reader.ReadBitBool() ? SubLayerFlags.ProfilePresent : SubLayerFlags.None)
                | (reader.ReadBitBool() ? SubLayerFlags.LevelPresent : SubLayerFlags.None);
        }

        if (maxNumSubLayersMinus1 > 0)
        {
            // The per-sub-layer flag pairs are padded out to eight slots at 2 bits each. For
            // example, with 3 sub-layers minus1 is 2, so 2*(8-2)=12 bits are skipped.
            reader.SkipBits(2 * (8 - maxNumSubLayersMinus1));
        }

        for (var i = 0; i < maxNumSubLayersMinus1; i++)
        {
            // A present sub-layer profile block is 88 bits and a level is 8 bits. Both are skipped
            // only so that the reader passes the structure.
            if ((subLayers[i] & SubLayerFlags.ProfilePresent) != 0)
            {
                reader.SkipBits(88);
            }

            if ((subLayers[i] & SubLayerFlags.LevelPresent) != 0)
            {
                reader.SkipBits(8);
            }
        }
    }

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
