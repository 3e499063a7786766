using Emby.TV.TsProcessor.Decoding.Video.Common;

namespace Emby.TV.TsProcessor.Decoding.Video.H265.Model;

internal readonly struct ShortTermRefPictureSet
{
    private readonly bool inter_ref_pic_set_prediction_flag;
    private readonly uint delta_idx;

    internal ShortTermRefPictureSet(ref BitReader reader, uint num_short_term_ref_pic_sets, uint stRpsIdx, uint[] numDeltaPocs)
    {
        inter_ref_pic_set_prediction_flag = false; //inferred to be 0 when not present default = false
        if (stRpsIdx != 0)
        {
            inter_ref_pic_set_prediction_flag = reader.ReadBitBool();
        }
        delta_idx = 1; //default = 1

        if (inter_ref_pic_set_prediction_flag)
        {
            if (stRpsIdx == num_short_term_ref_pic_sets)
            {
                delta_idx = reader.ReadGolomb() + 1;
            }
            _ = reader.ReadBitBool(); //delta_rps_sign
            _ = reader.ReadGolomb(); //abs_delta_rps_minus1 

            var RefRpsIdx = (int)(stRpsIdx - delta_idx);
            for (uint j = 0; j <= numDeltaPocs[RefRpsIdx]; j++)
            {
                var used_by_curr_pic_flag = true;
                var used_by_curr_pic_flag_j = reader.ReadBitBool();
                if (!used_by_curr_pic_flag_j)
                {
                    used_by_curr_pic_flag = reader.ReadBitBool();
                }
                if (used_by_curr_pic_flag_j || used_by_curr_pic_flag)
                {
                    numDeltaPocs[(int)stRpsIdx]++;
                }
            }
        }
        else
        {
            var num_negative_pics = reader.ReadGolomb();
            //Note - if num_negative_pics ≥ 1, then the delta occurs at least once
            //I.e. delta_poc_s0_minus1[ stRpsIdx ][ 0 ] is specified, as well as used_by_curr_pic_s0_flag[ stRpsIdx ][ 0 ] exists, as well as the corresponding next blocks.
            //however - its not read if 0. 
            var num_positive_pics = reader.ReadGolomb();
            //Note - if num_positive_pics ≥ 1 then the delta occurs at least once. 
            for (uint i = 0; i < num_negative_pics; i++)
            {
                _ = reader.ReadGolomb();
                _ = reader.ReadBitBool();
            }

            for (uint i = 0; i < num_positive_pics; i++)
            {
                _ = reader.ReadGolomb();
                _ = reader.ReadBitBool();
            }

            numDeltaPocs[stRpsIdx] = num_negative_pics + num_positive_pics;
        }
    }
}
