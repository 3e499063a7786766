/*
 * Reads the start of an H.265 VPS extension only to move the reader past it; nothing it reads is
 * kept, and reading stops after view_id_len.
 */
using System;
using Emby.TV.TsProcessor.Decoding.Video.Common;

namespace Emby.TV.TsProcessor.Decoding.Video.H265.Model;

public struct VpsExtension
{
    internal VpsExtension(ref BitReader reader, byte vps_max_layers, bool vps_base_layer_internal_flag, byte vps_max_sub_layers)
    {
        if (vps_max_layers > 1 & vps_base_layer_internal_flag)
        {
            _ = new ProfileTierLevel(ref reader, false, vps_max_sub_layers);
        }

        bool splittingFlag = reader.ReadBitBool();
        // Each set bit of the 16-bit scalability mask is one scalability type, so a mask of 0x0006
        // gives two.
        int numScalabilityTypes = NumberOfSetBits(reader.ReadInt(16));
        Span<byte> dimensionIdLenMinus1 = stackalloc byte[numScalabilityTypes];
        // With the splitting flag set, the last type's length is not coded; its slot stays 0 and
        // is read only when the flag is clear.
        for (int i = 0; i < numScalabilityTypes - (splittingFlag ? 1 : 0); i++)
        {
                // Stores the length itself, the coded value plus one, which is the skip count used
                // below.
                dimensionIdLenMinus1[i] = (byte)(reader.ReadInt(3) + 1); //we don't use the dimension id
        }
        bool vpsNuhLayerIdPresentFlag = reader.ReadBitBool(); //vps_nuh_layer_id_present_flag
        for (int i = 1; i < vps_max_layers; i++) //i= 1..(vps_max_layers - 1)
        {
            if (vpsNuhLayerIdPresentFlag)
            {
                reader.SkipBits(6); //layerIdInNuh[i]
            }
            if (!splittingFlag)
            {
                for (var j = 0; j < numScalabilityTypes; j++) //dimension_id[i][j]
                {
                    reader.SkipBits(dimensionIdLenMinus1[j]);
                }
            }
        }

        _ = reader.ReadByte(4); //view_id_len
    }

    private static int NumberOfSetBits(int i)
    {
        // Fast count of set bits.
        // from http://graphics.stanford.edu/~seander/bithacks.html#CountBitsSetParallel
        i -= i >> 1 & 0x55555555;
        i = (i & 0x33333333) + (i >> 2 & 0x33333333);
        return (((i + (i >> 4)) & 0x0F0F0F0F) * 0x01010101) >> 24;
    }
}
