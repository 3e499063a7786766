/*
 * Parses an H.265 sequence parameter set payload, starting at its video parameter set id, into an
 * immutable struct. A single BitReader walks the fields in bitstream order and is passed by ref to
 * ProfileTierLevel, ScalingList and ShortTermRefPictureSet, so each one consumes its own bits and
 * parsing resumes where it stopped. Values needed downstream are kept: picture size and crop, bit
 * depths, POC length, aspect ratio, colour description and frame rate. Many other fields are read
 * and discarded only to reach later fields, so skipping any read would shift every value after it.
 * Checked conversions throw OverflowException on out-of-range values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Numerics;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.TV.TsProcessor.Decoding.Video.Common;

namespace Emby.TV.TsProcessor.Decoding.Video.H265.Model;

public readonly struct SequenceParameterSet
{
    /// <summary>
    /// Adds the two stored log2 values, e.g. log2_min_cb_size 3 (an 8x8 minimum block) plus a
    /// difference of 3 gives 6, a 64x64 coding tree block.
    /// </summary>
    public uint Log2CtbSize => (uint)log2_min_cb_size + log2_diff_max_min_luma_coding_block_size;
    
    public readonly byte vpsId;	
    public readonly byte maxSubLayers;
    public readonly byte general_profile_space;
    public readonly bool general_tier_flag;
    public readonly byte general_profile_idc;
    public readonly byte general_level_idc;
    public readonly bool general_interlaced_source_flag;
    public readonly bool general_progressive_source_flag;
    public readonly bool sps_temporal_id_nesting_flag;
    public readonly uint sps_seq_parameter_set_id; 	
    public readonly HevcChromaFormat chromaFormat;
    public readonly bool separate_colour_plane_flag; //only read for 4:4:4, else false
    public readonly Resolution decodedVideoSize; //pic_width_in_luma_samples
    public readonly Rectangle cropRect;
    public readonly byte bit_depth_luma;  //8 + bit_depth_luma_minus8
    public readonly byte bit_depth_chroma; //8 + bit_depth_chroma_minus8
    public readonly byte log2_max_pic_order_cnt_lsb;

    private readonly byte log2_min_cb_size;
    private readonly byte log2_diff_max_min_luma_coding_block_size;
    private readonly byte log2_min_luma_transform_block_size;
    private readonly byte log2_diff_max_min_luma_transform_block_size;
    private readonly uint max_transform_hierarchy_depth_inter;
    private readonly uint max_transform_hierarchy_depth_intra;

    public readonly bool scaling_list_enabled_flag;
    private readonly ScalingList? scalingList;
    private readonly bool amp_enabled_flag;
    private readonly bool pcm_enabled_flag;
    private readonly byte pcm_sample_bit_depth_luma;
    private readonly byte pcm_sample_bit_depth_chroma;
    private readonly uint log2_min_pcm_luma_coding_block_size; //pcm_block_size = 1<<
    private readonly uint log2_diff_max_min_pcm_luma_coding_block_size;
    private readonly bool pcm_loop_filter_disabled_flag;
    private readonly ShortTermRefPictureSet[]? shortTermRefPictureSets;
    private readonly bool sps_temporal_mvp_enabled_flag;
    private readonly bool strong_intra_smoothing_enabled_flag;

    private readonly bool vui_parameters_present_flag;
    /// <summary>
    /// Stays null when the VUI carries no aspect info, or when aspect_ratio_idc is neither 255 nor
    /// a valid index into SarValues.
    /// </summary>
    public readonly Rational? sample_aspect_ratio; //sar_width:sar_height
    public readonly int aspect_ratio_idc;
    public readonly ColorPrimaries? colour_primaries;
    public readonly ColorTransfers? transfer_characteristics;
    public readonly ColorSpaces? matrix_coefficients;
    public readonly int video_format; //default = 5 (unspecified)
    public readonly int? video_full_range_flag;
    public readonly int numUnitsInTick;
    public readonly int timeScale;
    /// <summary>
    /// Holds timeScale over numUnitsInTick; null when no VUI timing info is present.
    /// </summary>
    public readonly Rational? frame_rate;

    // The following table specifies the values of pixel aspect ratio (sar_width:sar_height) given a value of aspect_ratio_idc.
    private static readonly (int w, int h)[] SarValues =
    [
        (0, 1),     // 0, undefined
        (1, 1),     // 1
        (12, 11),   // 2
        (10, 11),   // 3
        (16, 11),   // 4
        (40, 33),   // 5
        (24, 11),   // 6
        (20, 11),   // 7
        (32, 11),   // 8
        (80, 33),   // 9
        (18, 11),   // 10
        (15, 11),   // 11
        (64, 33),   // 12
        (160, 99),  // 13
        (4, 3),     // 14
        (3, 2),     // 15
        (2, 1)      // 16
    ];
    
    /// <summary>
    /// Reads the fields strictly in bitstream order; on malformed input it throws
    /// (OverflowException, ArgumentException or ArgumentOutOfRangeException) instead of producing a
    /// partial struct.
    /// </summary>
    public SequenceParameterSet(ReadOnlySpan<byte> span, Dictionary<byte, VideoParameterSet> vpsDict, byte nuh_layer_id = 0)
    {
        var reader = new BitReader(span);

        vpsId = reader.ReadByte(4);
        // A 3-bit field plus one, so 1 to 8; this count also sets how many sub-layer entries the
        // profile data and the ordering loop below read.
        maxSubLayers = (byte)(reader.ReadInt(3) + 1);
        sps_temporal_id_nesting_flag = reader.ReadBitBool();
        ProfileTierLevel ptl = new(ref reader, true, maxSubLayers);
        general_profile_space = ptl.general_profile_space;
        general_tier_flag = ptl.general_tier_flag;
        general_profile_idc = ptl.general_profile_idc;
        general_level_idc = ptl.general_level_idc;
        general_interlaced_source_flag = ptl.general_interlaced_source_flag;
        general_progressive_source_flag = ptl.general_progressive_source_flag;
        // ReadGolomb reads an unsigned Exp-Golomb code, the variable-length form used for most of
        // the fields below.
        sps_seq_parameter_set_id = reader.ReadGolomb();
        // The checked byte cast throws for codes above 255; smaller values that HevcChromaFormat
        // does not define still pass through unchanged.
        chromaFormat = (HevcChromaFormat)checked((byte) reader.ReadGolomb());
        // The && keeps the flag bit from being read unless the format is 4:4:4, since the bit is
        // only present then; reading it for other formats would shift all later fields by one bit.
        separate_colour_plane_flag = chromaFormat == HevcChromaFormat.C444 && reader.ReadBitBool();

        Size sourceSize = new()
        {
            Width = checked((int)reader.ReadGolomb()),
            Height = checked((int)reader.ReadGolomb())
        };
        Rectangle cropRect;
        if (reader.ReadBitBool())
        {
            // Conformance window offsets are coded in chroma sample units. Width is doubled for
            // formats below C444 and height for formats below C422. Example: height 1088 with
            // subHeightC 2 and a bottom offset of 4 gives b = 1088 - 8 = 1080.
            int subWidthC = chromaFormat < HevcChromaFormat.C444 ? 2 : 1;
            int l = checked(subWidthC * (int)reader.ReadGolomb());
            int r = checked(sourceSize.Width - (subWidthC * (int)reader.ReadGolomb()));

            int subHeightC = chromaFormat < HevcChromaFormat.C422 ? 2 : 1;
            int t = checked(subHeightC * (int)reader.ReadGolomb());
            int b = checked(sourceSize.Height - (subHeightC * (int)reader.ReadGolomb()));

            // Width and height come from the right and bottom edges minus the left and top edges,
            // so the rectangle holds only the visible area.
            cropRect = new(l, t, checked(r - l), checked(b - t));
        }
        else
        {
            // Without a conformance window, the visible area is the whole decoded picture.
            cropRect = new(Point.Empty, sourceSize);
        }
        this.cropRect = cropRect;
        decodedVideoSize = new Resolution(sourceSize.Width, sourceSize.Height); //decodedVideoSize, cropRect defines actual video content. 

        // Stored as the actual depth: a code of 0 gives 8 bits and a code of 2 gives 10 bits.
        bit_depth_luma = checked((byte)(reader.ReadGolomb() + 8));
        bit_depth_chroma = checked((byte)(reader.ReadGolomb() + 8));
        // Stored as the actual bit count (code plus 4). Anything above 16 is rejected, because
        // this length later sets how many bits each long-term POC entry skips.
        log2_max_pic_order_cnt_lsb = checked((byte)(reader.ReadGolomb() + 4));
        if (log2_max_pic_order_cnt_lsb > 16)
        {
            throw new ArgumentOutOfRangeException(nameof(log2_max_pic_order_cnt_lsb));
        }

        int i;
        // When the flag is set, ordering info is present for every sub-layer. Otherwise only the
        // highest one is present, so the loop starts at maxSubLayers - 1 and runs once.
        if (reader.ReadBitBool())
        {
            i = 0;                    
        }
        else
        {
            i = maxSubLayers - 1;
        }
        for (var vp_st = i; vp_st < maxSubLayers; vp_st = checked(vp_st + 1))
        {
            // Three values per sub-layer are read only to advance the reader. Their checked
            // arithmetic can still throw on huge codes even though the results are discarded.
            _ = checked(reader.ReadGolomb() + 1);
            _ = reader.ReadGolomb();
            _ = checked((int)reader.ReadGolomb() - 1);
        }

        // The offset of 3 turns a code of 0 into an 8x8 minimum coding block (log2 3).
        log2_min_cb_size = checked((byte)(reader.ReadGolomb() + 3));
        log2_diff_max_min_luma_coding_block_size = checked((byte)reader.ReadGolomb());
        // The offset of 2 turns a code of 0 into a 4x4 minimum transform block (log2 2).
        log2_min_luma_transform_block_size = checked((byte)(reader.ReadGolomb() + 2));
        log2_diff_max_min_luma_transform_block_size = checked((byte)reader.ReadGolomb());
        max_transform_hierarchy_depth_inter = reader.ReadGolomb();
        max_transform_hierarchy_depth_intra = reader.ReadGolomb();
        scaling_list_enabled_flag = reader.ReadBitBool();
        scalingList = null;
        // The second flag is only present when scaling lists are enabled, so && guards its read.
        // If no list data follows, scalingList stays null. Otherwise defaults are set before Read
        // consumes the coded lists.
        if (scaling_list_enabled_flag && reader.ReadBitBool())
        {
            // no SPS scaling_list is fine since default values are provided
            scalingList = new ScalingList();
            scalingList.SetDefault();
            scalingList.Read(ref reader);
        }
        amp_enabled_flag = reader.ReadBitBool();
        // Read and discarded only to keep the bit position.
        _ = reader.ReadBitBool(); // sample_adaptive_offset_enabled_flag
        pcm_enabled_flag = reader.ReadBitBool();
        if (pcm_enabled_flag)
        {
            // Four-bit fields plus one, so PCM depths range from 1 to 16.
            pcm_sample_bit_depth_luma = (byte)(reader.ReadInt(4) + 1);
            pcm_sample_bit_depth_chroma = (byte)(reader.ReadInt(4) + 1);
            log2_min_pcm_luma_coding_block_size = checked(reader.ReadGolomb() + 3);
            log2_diff_max_min_pcm_luma_coding_block_size = reader.ReadGolomb(); //max_size = log2_diff_max_min_pcm_luma_coding_block_size + log2_min_pcm_luma_coding_block_size
            pcm_loop_filter_disabled_flag = reader.ReadBitBool();
        }
        else
        {
            // Without PCM, the PCM depths mirror the main bit depths and both PCM block sizes are
            // zero.
            pcm_sample_bit_depth_luma = bit_depth_luma;
            pcm_sample_bit_depth_chroma = bit_depth_chroma;
            pcm_loop_filter_disabled_flag = false;
            log2_min_pcm_luma_coding_block_size = log2_diff_max_min_pcm_luma_coding_block_size = 0;
        }
        var num_short_term_ref_pic_sets = reader.ReadGolomb();
        // The 0 to 64 range is enforced before any array is sized from this untrusted count.
        if (num_short_term_ref_pic_sets > 64)
        {
            throw new ArgumentException("The value of num_short_term_ref_pic_sets shall be in the range of 0 to 64, inclusive.");
        }
        if (num_short_term_ref_pic_sets > 0)
        {
            shortTermRefPictureSets = new ShortTermRefPictureSet[num_short_term_ref_pic_sets];
            // Shared by all sets: each set writes its own entry, and an inter-predicted set reads
            // the entry of an earlier set. The sets must therefore be built in index order, as the
            // loop does.
            uint[] numDeltaPocs = new uint[(int)num_short_term_ref_pic_sets];
            for (uint stRpsIdx = 0; stRpsIdx < num_short_term_ref_pic_sets; stRpsIdx = checked(stRpsIdx + 1))
            {
                shortTermRefPictureSets[stRpsIdx] = new ShortTermRefPictureSet(ref reader, num_short_term_ref_pic_sets, stRpsIdx, numDeltaPocs);
            }
        }
        else
        {
            // Zero sets leave the field null rather than an empty array.
            shortTermRefPictureSets = null;
        }

        if (reader.ReadBitBool()) //long_term_ref_pics_present_flag
        {
            // Each long-term entry is log2_max_pic_order_cnt_lsb bits plus one flag, e.g. 9 bits
            // per entry for an 8-bit POC LSB. This is why that length has to be parsed first.
            for (uint lt = reader.ReadGolomb(); lt > 0; lt--) //num_long_term_ref_pics_sps
            {
                reader.SkipBits(log2_max_pic_order_cnt_lsb); //lt_ref_pic_poc_lsb_sps[i]
                reader.SkipBits(1); //used_by_curr_pic_lt_sps_flag[i]
            }
        }
        sps_temporal_mvp_enabled_flag = reader.ReadBitBool();
        strong_intra_smoothing_enabled_flag = reader.ReadBitBool();
        vui_parameters_present_flag = reader.ReadBitBool();

        // Defaults are set here so they hold when the VUI or its aspect-ratio block is absent.
        aspect_ratio_idc = 0;
        sample_aspect_ratio = default;

        // Every VUI read below is guarded by vui_parameters_present_flag with &&, so no bits are
        // consumed when there is no VUI, and the blocks follow bitstream order.
        if (vui_parameters_present_flag && reader.ReadBitBool())
        {
            aspect_ratio_idc = (int)reader.ReadInt(8);

            // A value of 255 means the width and height follow explicitly as two 16-bit fields.
            if (aspect_ratio_idc == 255)
            {
                ushort sar_width = (ushort)reader.ReadInt(16);
                ushort sar_height = (ushort)reader.ReadInt(16);
                sample_aspect_ratio = new(sar_width, sar_height);
            }
            else if ((uint)aspect_ratio_idc < (uint)SarValues.Length)
            {
                // The uint comparison above also rejects negative values. For example, 14 gives
                // 4:3, while values 17 to 254 leave sample_aspect_ratio null.
                var sarVals = SarValues[aspect_ratio_idc];
                sample_aspect_ratio = new(sarVals.w, sarVals.h);
            }
        } 

        if (vui_parameters_present_flag && reader.ReadBit() != 0) //overscan_info_present_flag
        {
            _ = reader.ReadBit(); // overscan_appropriate_flag
        }
        if (vui_parameters_present_flag && reader.ReadBit() != 0) //video_signal_type_present_flag 
        {
            // A 3-bit value; when signal type info is absent, the else branch falls back to 5.
            video_format = (sbyte)reader.ReadInt(3);
            // Kept as the raw bit (0 or 1); it stays null when signal type info is absent.
            video_full_range_flag = reader.ReadBit();
            if (reader.ReadBit() != 0) //color_description_present_flag 
            {
                // Raw 8-bit codes are cast to the enums; a C# enum cast keeps codes the enum does
                // not name.
                colour_primaries = (ColorPrimaries)reader.ReadInt(8);
                transfer_characteristics = (ColorTransfers)reader.ReadInt(8);
                matrix_coefficients = (ColorSpaces)reader.ReadInt(8);
            }
            else
            {
                colour_primaries = default;
                transfer_characteristics  = default;
                matrix_coefficients = default;
            }
        }
        else
        {
            video_format = 5;
            video_full_range_flag = default;
            colour_primaries = default;
            transfer_characteristics = default;
            matrix_coefficients = default;
        }
        if (vui_parameters_present_flag && reader.ReadBit() != 0) //chroma_location_info_present_flag
        {
            _ = reader.ReadGolomb(); // chroma_sample_loc_type_top_field
            _ = reader.ReadGolomb(); // chroma_sample_loc_type_bottom_field
        }
        // These three flags are always present in a VUI, so they are read unconditionally within
        // it.
        if (vui_parameters_present_flag)
        {
            _ = reader.ReadBit(); // neutral_chroma_indication_flag
            _ = reader.ReadBit(); // field_seq_flag
            _ = reader.ReadBit(); // frame_field_info_present_flag
        }
        if (vui_parameters_present_flag && reader.ReadBitBool()) //default_display_window_flag
        {
            // The display window offsets are discarded; cropRect comes only from the conformance
            // window above.
            _ = reader.ReadGolomb(); // def_disp_win_left_offset
            _ = reader.ReadGolomb(); // def_disp_win_right_offset
            _ = reader.ReadGolomb(); // def_disp_win_top_offset
            _ = reader.ReadGolomb(); // def_disp_win_bottom_offset
        }
        if (vui_parameters_present_flag && reader.ReadBitBool()) //vui_timing_info_present_flag default 0
        {
            numUnitsInTick = (int)reader.ReadInt(32); //e.g. 1000 units of time (clock ticks) in 30,000ths/sec (asuming 30fps || 60fields) 
            timeScale = (int)reader.ReadInt(32);

            // The tick count is only present when this flag is set, so it is read and dropped
            // before frame_rate is built.
            if (reader.ReadBitBool()) //vui_poc_proportional_to_timing_flag
            {
                _ = reader.ReadGolomb(); // vui_num_ticks_poc_diff_one_minus1
            }
            frame_rate = new(timeScale, numUnitsInTick); //e.g. 30000/1000 = 30
        }
        else
        {
            // Without timing info, frame_rate is null and both tick fields are zero.
            frame_rate = default(Rational?);
            numUnitsInTick = 0;
            timeScale = 0;
        }
    }
}
