using System;
using Emby.TV.TsProcessor.Decoding.Video.Common;

namespace Emby.TV.TsProcessor.Decoding.Video.H265.Model;

/// <summary>
///     Represents the HRD parameters in the VPS.
/// </summary>
internal struct HrdParameters
{
    /// <summary>
    ///     Initializes a new instance of the <see cref="HrdParameters" /> struct.
    /// </summary>
    /// <param name="reader">A bit reader to read data from in order to build out the model.</param>
    /// <param name="commonInfPresentFlag">Whether or not there is common information in the NAL unit.</param>
    /// <param name="maxNumSubLayers">The maximum number of sub layers.</param>
    public HrdParameters(ref BitReader reader, bool commonInfPresentFlag, uint maxNumSubLayers)
    {
        // Both stay false when common info is absent, so the sub-layer loop then never throws.
        bool nal_hrd_parameters_present_flag = false;
        bool vcl_hrd_parameters_present_flag = false;
        if (commonInfPresentFlag)
        {
            nal_hrd_parameters_present_flag = reader.ReadBitBool();
            vcl_hrd_parameters_present_flag = reader.ReadBitBool();

            if (nal_hrd_parameters_present_flag || vcl_hrd_parameters_present_flag)
            {
                // This flag gates two blocks on either side of the scale fields, and the reads
                // must keep this order to stay bit-aligned.
                bool sub_pic_hrd_params_present_flag = reader.ReadBitBool();
                if (sub_pic_hrd_params_present_flag)
                {
                    // tick_divisor_minus2, du_cpb_removal_delay_increment_length_minus1,
                    // sub_pic_cpb_params_in_pic_timing_sei_flag,
                    // dpb_output_delay_du_length_minus1.
                    _ = reader.ReadInt(8);
                    _ = reader.ReadInt(5);
                    _ = reader.ReadBitBool();
                    _ = reader.ReadInt(5);
                }
                    
                _ = reader.ReadByte(4); // hrd_bit_rate_scale
                _ = reader.ReadByte(4); // hrd_cpb_size_scale

                if (sub_pic_hrd_params_present_flag)
                {
                    _ = reader.ReadByte(4); // hrd_cpb_size_du_scale
                }

                _ = reader.ReadInt(5); // initial_cpb_removal_delay_length_minus1
                _ = reader.ReadInt(5); // au_cpb_removal_delay_length_minus1
                _ = reader.ReadInt(5); // dpb_output_delay_length_minus1
            }
        }

        // One pass per sub-layer; zero sub-layers reads nothing.
        for (uint i = 0; i < maxNumSubLayers; i++)
        {
            bool fixed_pic_rate_general_flag = reader.ReadBitBool();
            int fixed_pic_rate_within_cvs_flag = fixed_pic_rate_general_flag || reader.ReadBitBool() ? 1 : 0;

            bool low_delay_hrd_flag = false;
            if (fixed_pic_rate_within_cvs_flag != 0)
            {
                _ = reader.ReadGolomb(); // elemental_duration_in_tc_minus1
            }
            else
            {
                low_delay_hrd_flag = reader.ReadBitBool(); // low_delay_hrd_flag
            }

            if (!low_delay_hrd_flag)
            {
                _ = reader.ReadGolomb(); // cpb_cnt_minus1
            }

            // Sub-layer HRD parameters are not read, so any stream with NAL or VCL HRD parameters
            // ends construction with NotSupportedException.
            if (nal_hrd_parameters_present_flag)
            {
                throw new NotSupportedException("sub_layer_hrd_parameters is not supported.");
            }

            if (vcl_hrd_parameters_present_flag)
            {
                throw new NotSupportedException("sub_layer_hrd_parameters is not supported.");
            }
        }
    }
}
