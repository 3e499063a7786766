/*
 * Reads the fixed-position leading fields of a video parameter set into read-only properties with
 * one BitReader. It then passes the reader to ProfileTierLevel and keeps only the general profile
 * and level codes. It throws ArgumentException when the reserved 16 bits are not all ones.
 */
using System;
using Emby.TV.TsProcessor.Decoding.Video.Common;

namespace Emby.TV.TsProcessor.Decoding.Video.H265.Model;

/// <summary>The head of an H.265 video parameter set (after the NAL header), up to its profile, tier and level.</summary>
public class VideoParameterSet
{
    public VideoParameterSet(ReadOnlySpan<byte> span)
    {
        var reader = new BitReader(span);
        Id = reader.ReadByte(4);
        BaseLayerInternal = reader.ReadBitBool();
        BaseLayerAvailable = reader.ReadBitBool();
        // Both counts are stored plus one: layers range from 1 to 64 and sub-layers from 1 to 8.
        // The sub-layer count also tells ProfileTierLevel how many entries to read.
        MaxLayers = (byte)(reader.ReadInt(6) + 1);
        MaxSubLayers = (byte)(reader.ReadInt(3) + 1);
        TemporalIdNesting = reader.ReadBitBool();
        // This reserved field must be all ones. Any other value stops parsing before profile data
        // is read.
        if (reader.ReadInt(16) != 0xFFFF)
        {
            throw new ArgumentException("vps_reserved_0xffff_16bits is not 0xFFFF.");
        }

        var ptl = new ProfileTierLevel(ref reader, true, MaxSubLayers);
        ProfileIdc = ptl.general_profile_idc;
        LevelIdc = ptl.general_level_idc;
    }

    public byte Id { get; }

    public bool BaseLayerInternal { get; }

    public bool BaseLayerAvailable { get; }

    public byte MaxLayers { get; }

    public byte MaxSubLayers { get; }

    public bool TemporalIdNesting { get; }

    public byte ProfileIdc { get; }

    public byte LevelIdc { get; }
}
