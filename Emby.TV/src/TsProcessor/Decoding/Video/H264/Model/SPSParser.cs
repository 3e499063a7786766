/*
 * Decodes an H.264 sequence parameter set with BitReader and copies profile, level, bit depth,
 * pixel format, reference frame count, frame size, interlacing, aspect ratios, colour description
 * and frame rate into a VideoStreamH264. Parse walks the syntax elements in bitstream order and
 * reads every field, even those it discards, because each later field's position depends on the
 * ones before it. It returns false for a profile or level code it does not map, yet fields already
 * written stay on the target. A truncated unit ends in an EndOfStreamException from the reader
 * rather than a false return.
 */
using System;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Streams;
using Emby.Media.Model.Types;
using Emby.TV.TsProcessor.Decoding.Video.Common;

namespace Emby.TV.TsProcessor.Decoding.Video.H264.Model
{
    public class SPSParser
    {
        /// <summary>
        /// Sample aspect ratios indexed by aspect_ratio_idc, where index 0 means unspecified. Code
        /// 255 is handled separately as an explicit ratio, and codes 17 to 254 have no entry.
        /// </summary>
        private static readonly (int Num, int Den)[] SarValues = new (int, int)[]
        {
            (0, 1), (1, 1), (12, 11), (10, 11), (16, 11),
            (40, 33), (24, 11), (20, 11), (32, 11), (80, 33),
            (18, 11), (15, 11), (64, 33), (160, 99), (4, 3),
            (3, 2), (2, 1),
        };
        /// <summary>
        /// Timing values from the VUI, kept on the instance and set only when timing info is
        /// present.
        /// </summary>
        private int numUnitsInTick;
        private int timeScale;

        public SPSParser()
        {
        }

        /// <summary>
        /// nal must begin with the one-byte NAL header and may still contain emulation prevention
        /// bytes, which BitReader removes while reading.
        /// </summary>
        public bool Parse(ReadOnlySpan<byte> nal, VideoStreamH264 vsi)
        {
            _ = nal.Length;

            var reader = new BitReader(nal);

            // skip NAL type (1 byte header)
            reader.SkipBits(8);

            var frameCropLeftOffset = 0U;
            var frameCropRightOffset = 0U;
            var frameCropTopOffset = 0U;
            var frameCropBottomOffset = 0U;

            // The constraint flags and reserved bits after profile_idc are consumed only to reach
            // level_idc.
            var profileIdc = (ProfileIdc)reader.ReadInt(8);

            reader.ReadBit(); // constraint_set0_flag
            reader.ReadBit(); // constraint_set1_flag
            reader.ReadBit(); // constraint_set2_flag
            reader.ReadBit(); // constraint_set3_flag
            reader.ReadBit(); // constraint_set4_flag
            reader.ReadBit(); // constraint_set5_flag
            reader.ReadInt(2); // reserved_zero_2bits

            // Several High-based profile codes, including the SVC, MVC and stereo ones, are
            // reported as plain High. An unknown code fails the parse before anything is written.
            switch (profileIdc)
            {
                case ProfileIdc.FREXT_CAVLC444:
                    vsi.H264Profile = AvcProfiles.AvcProfileHigh444;
                    break;
                case ProfileIdc.BASELINE:
                    vsi.H264Profile = AvcProfiles.AvcProfileBaseline;
                    break;
                case ProfileIdc.MAIN:
                    vsi.H264Profile = AvcProfiles.AvcProfileMain;
                    break;
                case ProfileIdc.EXTENDED:
                    vsi.H264Profile = AvcProfiles.AvcProfileExtended;
                    break;
                case ProfileIdc.FREXT_HP:
                case ProfileIdc.MVC_HIGH:
                case ProfileIdc.STEREO_HIGH:
                case ProfileIdc.SVC_HIGH:
                case ProfileIdc.SVC_HIGH_INTRA:
                    vsi.H264Profile = AvcProfiles.AvcProfileHigh;
                    break;
                case ProfileIdc.FREXT_Hi10P:
                    vsi.H264Profile = AvcProfiles.AvcProfileHigh10;
                    break;
                case ProfileIdc.FREXT_Hi422:
                    vsi.H264Profile = AvcProfiles.AvcProfileHigh422;
                    break;
                case ProfileIdc.FREXT_Hi444:
                    vsi.H264Profile = AvcProfiles.AvcProfileHigh444;
                    break;
                default:
                    return false;
            }

            var levelIdc = reader.ReadInt(8);
            // seq_parameter_set_id is read before the level switch only to move past it; its value
            // is not kept.
            reader.ReadGolomb(); // seq_parameter_set_id

            // level_idc is ten times the level number, so 31 means 3.1 and 40 means 4, while 9
            // stands for level 1b. Any unlisted code fails the parse after the profile has already
            // been written.
            switch (levelIdc)
            {
                case 9:
                    vsi.H264Level = AvcLevels.AvcLevel1b;
                    break;
                case 10:
                    vsi.H264Level = AvcLevels.AvcLevel1;
                    break;
                case 11:
                    vsi.H264Level = AvcLevels.AvcLevel11;
                    break;
                case 12:
                    vsi.H264Level = AvcLevels.AvcLevel12;
                    break;
                case 13:
                    vsi.H264Level = AvcLevels.AvcLevel13;
                    break;
                case 20:
                    vsi.H264Level = AvcLevels.AvcLevel2;
                    break;
                case 21:
                    vsi.H264Level = AvcLevels.AvcLevel21;
                    break;
                case 22:
                    vsi.H264Level = AvcLevels.AvcLevel22;
                    break;
                case 30:
                    vsi.H264Level = AvcLevels.AvcLevel3;
                    break;
                case 31:
                    vsi.H264Level = AvcLevels.AvcLevel31;
                    break;
                case 32:
                    vsi.H264Level = AvcLevels.AvcLevel32;
                    break;
                case 40:
                    vsi.H264Level = AvcLevels.AvcLevel4;
                    break;
                case 41:
                    vsi.H264Level = AvcLevels.AvcLevel41;
                    break;
                case 42:
                    vsi.H264Level = AvcLevels.AvcLevel42;
                    break;
                case 50:
                    vsi.H264Level = AvcLevels.AvcLevel5;
                    break;
                case 51:
                    vsi.H264Level = AvcLevels.AvcLevel51;
                    break;
                case 52:
                    vsi.H264Level = AvcLevels.AvcLevel52;
                    break;
                case 60:
                    vsi.H264Level = AvcLevels.AvcLevel6;
                    break;
                case 61:
                    vsi.H264Level = AvcLevels.AvcLevel61;
                    break;
                case 62:
                    vsi.H264Level = AvcLevels.AvcLevel62;
                    break;
                default:
                    return false;
            }

            // Only these profiles carry chroma format, bit depths and scaling matrices in the SPS.
            // For the other profiles these fields are absent, and BitDepth and PixelFormat are
            // left as they were.
            switch (profileIdc)
            {
                case ProfileIdc.FREXT_HP:
                case ProfileIdc.FREXT_Hi10P:
                case ProfileIdc.FREXT_Hi422:
                case ProfileIdc.FREXT_Hi444:
                case ProfileIdc.SVC_HIGH:
                case ProfileIdc.SVC_HIGH_INTRA:
                case ProfileIdc.FREXT_CAVLC444:
                case ProfileIdc.MVC_HIGH:
                case ProfileIdc.STEREO_HIGH:
                    var chromaFormat = (ChromaFormat)reader.ReadGolomb();

                    // A 4:4:4 stream has one extra flag at this point.
                    if (chromaFormat == ChromaFormat.YUV444)
                    {
                        reader.ReadBit(); // separate_colour_plane_flag
                    }

                    // bit_depth_luma_minus8 plus 8, so 0 gives 8-bit and 2 gives 10-bit. Any depth
                    // other than 8, 9 or 10 sets BitDepth but leaves PixelFormat unchanged.
                    var bitDepth = reader.ReadGolomb() + 8;
                    vsi.BitDepth = (int)bitDepth;

                    // 8-bit formats use Endian.Unspecified, while 9- and 10-bit formats are given
                    // as little-endian.
                    switch (bitDepth)
                    {
                        case 8:
                            switch (chromaFormat)
                            {
                                case ChromaFormat.YUV444:
                                    vsi.PixelFormat = new Media.Model.Types.PixelFormat(ColorFormats.yuv444p, Endian.Unspecified);
                                    break;
                                case ChromaFormat.YUV422:
                                    vsi.PixelFormat = new Media.Model.Types.PixelFormat(ColorFormats.yuv422p, Endian.Unspecified);
                                    break;

                                case ChromaFormat.YUV420:
                                    vsi.PixelFormat = new Media.Model.Types.PixelFormat(ColorFormats.yuv420p, Endian.Unspecified);
                                    break;

                                default:
                                    vsi.PixelFormat = new Media.Model.Types.PixelFormat(ColorFormats.Unknown, Endian.Unspecified);
                                    break;
                            }

                            break;
                        case 9:
                            switch (chromaFormat)
                            {
                                case ChromaFormat.YUV444:
                                    vsi.PixelFormat = new Media.Model.Types.PixelFormat(ColorFormats.yuv444p9, Endian.LittleEndian);
                                    break;
                                case ChromaFormat.YUV422:
                                    vsi.PixelFormat = new Media.Model.Types.PixelFormat(ColorFormats.yuv422p9, Endian.LittleEndian);
                                    break;
                                case ChromaFormat.YUV420:
                                    vsi.PixelFormat = new Media.Model.Types.PixelFormat(ColorFormats.yuv420p9, Endian.LittleEndian);
                                    break;
                                default:
                                    vsi.PixelFormat = new Media.Model.Types.PixelFormat(ColorFormats.Unknown, Endian.Unspecified);
                                    break;
                            }

                            break;
                        case 10:
                            switch (chromaFormat)
                            {
                                case ChromaFormat.YUV444:
                                    vsi.PixelFormat = new Media.Model.Types.PixelFormat(ColorFormats.yuv444p10, Endian.LittleEndian);
                                    break;
                                case ChromaFormat.YUV422:
                                    vsi.PixelFormat = new Media.Model.Types.PixelFormat(ColorFormats.yuv422p10, Endian.LittleEndian);
                                    break;
                                case ChromaFormat.YUV420:
                                    vsi.PixelFormat = new Media.Model.Types.PixelFormat(ColorFormats.yuv420p10, Endian.LittleEndian);
                                    break;
                                default:
                                    vsi.PixelFormat = new Media.Model.Types.PixelFormat(ColorFormats.Unknown, Endian.Unspecified);
                                    break;
                            }

                            break;
                    }

                    reader.ReadGolomb(); // bit_depth_chroma_minus8
                    reader.ReadBit(); // qpprime_y_zero_transform_bypass_flag

                    // seq_scaling_matrix_present_flag. The lists are decoded only to move past
                    // them: the first six hold 16 entries and the later ones 64, and each list is
                    // present only when its own flag is 1.
                    if (reader.ReadBit() == 1)
                    {
                        for (var i = 0; i < 8; i++)
                        {
                            if (reader.ReadBit() == 0)
                            {
                                continue;
                            }

                            var listSize = i < 6 ? 16 : 64;
                            var lastScale = 8;
                            var nextScale = 8;

                            for (var j = 0; j < listSize; j++)
                            {
                                // Deltas are read only while nextScale is non-zero. With lastScale
                                // 8, a delta of -8 gives (8 - 8 + 256) % 256 = 0, and no further
                                // deltas are read in that list. Adding 256 keeps negative sums in
                                // range, so a delta of -10 gives 254.
                                if (nextScale != 0)
                                {
                                    var deltaScale = reader.ReadSignedGolomb();
                                    nextScale = (lastScale + deltaScale + 256) % 256;
                                }

                                lastScale = nextScale == 0 ? lastScale : nextScale;
                            }
                        }
                    }

                    break;
            }

            // log2_max_frame_num_minus4 is not needed. pic_order_cnt_type decides which fields
            // follow; type 2 adds none.
            reader.ReadGolomb(); // log2_max_frame_num_minus4
            var picOrderCntType = reader.ReadGolomb();

            if (picOrderCntType == 0)
            {
                reader.ReadGolomb(); // log2_max_pic_order_cnt_lsb_minus4
            }
            else if (picOrderCntType == 1)
            {
                reader.ReadBit(); // delta_pic_order_always_zero_flag
                reader.ReadSignedGolomb(); // offset_for_non_ref_pic
                reader.ReadSignedGolomb(); // offset_for_top_to_bottom_field

                // num_ref_frames_in_pic_order_cnt_cycle, with one signed offset following for
                // each.
                var countOfFrame = reader.ReadGolomb();

                for (var i = 0; i < countOfFrame; i++)
                {
                    reader.ReadSignedGolomb(); // offset_for_ref_frame
                }
            }

            // max_num_ref_frames, reported as RefFrames.
            var numRefFrames = reader.ReadGolomb();
            vsi.RefFrames = (int)numRefFrames;

            reader.ReadBit(); // gaps_in_frame_num_value_allowed_flag

            // Width is coded in macroblocks and height in map units, both minus one. Pixel sizes
            // are computed after the VUI.
            var picWidthInMbsMinus1 = reader.ReadGolomb();
            var picHeightInMapUnitsMinus1 = reader.ReadGolomb();

            // frame_mbs_only_flag. A value of 0 makes each map unit two macroblock rows high and
            // marks the stream as interlaced below.
            var frameMbsFlag = reader.ReadBit();

            if (frameMbsFlag == 0)
            {
                reader.ReadBit(); // mb_adaptive_frame_field_flag
            }

            reader.ReadBit(); // direct_8x8_inference_flag

            // frame_cropping_flag; without it all four crop offsets stay 0.
            if (reader.ReadBit() != 0)
            {
                frameCropLeftOffset = reader.ReadGolomb(); // frame_crop_left_offset
                frameCropRightOffset = reader.ReadGolomb(); // frame_crop_right_offset
                frameCropTopOffset = reader.ReadGolomb(); // frame_crop_top_offset
                frameCropBottomOffset = reader.ReadGolomb(); // frame_crop_bottom_offset
            }

            if (reader.ReadBit() != 0) // vui_parameters_present_flag
            {
                if (reader.ReadBit() != 0) // aspect_ratio_info_present_flag
                {
                    // Code 255 means the ratio follows as two explicit 16-bit values. Codes within
                    // the table are looked up, and any other code leaves SampleAspectRatio as it
                    // was.
                    var aspectRatioIdc = reader.ReadInt(8);
                    if (aspectRatioIdc == 255)
                    {
                        var sarWidth = (ushort)reader.ReadInt(16); // sar_width
                        var sarHeight = (ushort)reader.ReadInt(16); // sar_height
                        vsi.SampleAspectRatio = new Rational(sarWidth, sarHeight);
                    }
                    else if (aspectRatioIdc >= 0 && aspectRatioIdc < SarValues.Length)
                    {
                        var (sarNum, sarDen) = SarValues[aspectRatioIdc];
                        vsi.SampleAspectRatio = new Rational(sarNum, sarDen);
                    }
                }

                if (reader.ReadBit() != 0) // overscan_info_present_flag
                {
                    reader.ReadBit(); // overscan_appropriate_flag
                }

                if (reader.ReadBit() != 0) // video_signal_type_present_flag
                {
                    reader.ReadInt(3); // video_format
                    // video_full_range_flag: 1 is reported as "full" and 0 as "tv".
                    var videoFullRangeFlag = reader.ReadBit();

                    vsi.VideoRange = videoFullRangeFlag == 1 ? "full" : "tv";

                    if (reader.ReadBit() != 0) // color_description_present_flag
                    {
                        // The three 8-bit codes are cast straight to the enums, so each member is
                        // picked by its numeric code, and a code with no member still passes
                        // through as a number.
                        var colourPrimaries = (ColorPrimaries)reader.ReadInt(8);
                        var transferCharacteristics = (ColorTransfers)reader.ReadInt(8);
                        var matrixCoefficients = (ColorSpaces)reader.ReadInt(8);

                        vsi.ColorPrimaries = colourPrimaries;
                        vsi.ColorTransfer = transferCharacteristics;
                        vsi.ColorSpace = matrixCoefficients;
                    }
                }

                if (reader.ReadBit() != 0) // chroma_loc_info_present_flag
                {
                    reader.ReadGolomb(); // chroma_sample_loc_type_top_field
                    reader.ReadGolomb(); // chroma_sample_loc_type_bottom_field
                }

                if (reader.ReadBit() != 0) // timing_info_present_flag
                {
                    // The frame rate is time_scale over twice num_units_in_tick. For example,
                    // time_scale 60000 with num_units_in_tick 1001 gives 60000/2002, about 29.97
                    // frames per second. AverageFrameRate gets the same value.
                    numUnitsInTick = reader.ReadInt(32);
                    timeScale = reader.ReadInt(32);
                    reader.ReadBit(); // fixed_frame_rate_flag

                    vsi.RealFrameRate = new Rational(timeScale, numUnitsInTick * 2);
                    vsi.AverageFrameRate = vsi.RealFrameRate;
                }

                // Both HRD blocks are skipped field by field, and low_delay_hrd_flag is present
                // only if at least one of them was.
                var nalHrdParametersPresentFlag = reader.ReadBit();

                if (nalHrdParametersPresentFlag != 0) // nal_hrd_parameters_present_flag
                {
                    ReadHRDParameters(ref reader);
                }

                var vclHrdParametersPresentFlag = reader.ReadBit();

                if (vclHrdParametersPresentFlag != 0) // vcl_hrd_parameters_present_flag
                {
                    ReadHRDParameters(ref reader);
                }

                if (nalHrdParametersPresentFlag != 0 || vclHrdParametersPresentFlag != 0)
                {
                    reader.ReadBit(); // low_delay_hrd_flag
                }

                // Parsing ends after this flag; no later VUI fields are read.
                reader.ReadBit(); // pic_struct_present_flag
            }

            // The size is the macroblock grid minus cropping, with each crop offset counted as two
            // pixels, or four rows vertically when frame_mbs_only_flag is 0. For example, 120
            // macroblocks wide gives 1920. With frame_mbs_only_flag 1, 68 map units high and a
            // bottom crop of 4, the height is 1088 - 8 = 1080. With the flag at 0, 34 units are
            // doubled to 1088 rows.
            var widthPx = (picWidthInMbsMinus1 + 1) * 16 - frameCropLeftOffset * 2 - frameCropRightOffset * 2;
            var heightPx = (2 - frameMbsFlag) * ((picHeightInMapUnitsMinus1 + 1) * 16L - frameCropTopOffset * 2 - frameCropBottomOffset * 2);

            // Interlacing is judged from frame_mbs_only_flag alone.
            vsi.IsInterlaced = frameMbsFlag == 0;
            vsi.VideoSize = new Resolution((int)widthPx, (int)heightPx);
            // The display aspect ratio is the cropped width over the cropped height, so 1920 by
            // 1080 gives Rational(1920, 1080).
            vsi.AspectRatio = new Rational(widthPx, heightPx);

            return true;
        }

        /// <summary>
        /// Consumes hrd_parameters without keeping anything. cpb_cnt_minus1 + 1 entries follow the
        /// two scale fields, so a value of 0 reads one entry. The reader is passed by ref because
        /// BitReader is a struct: a copy would advance on its own, and Parse would resume at the
        /// old position.
        /// </summary>
        private void ReadHRDParameters(ref BitReader reader)
        {
            var cpbCountMinus1 = reader.ReadGolomb();
            reader.ReadInt(4); // bit_rate_scale
            reader.ReadInt(4); // cpb_size_scale
            for (var i = 0; i <= cpbCountMinus1; i++)
            {
                reader.ReadGolomb(); // bit_rate_value_minus1
                reader.ReadGolomb(); // cpb_size_value_minus1
                reader.ReadBit(); // cbr_flag
            }

            reader.ReadInt(5); // initial_cpb_removal_delay_length_minus1
            reader.ReadInt(5); // cpb_removal_delay_length_minus1
            reader.ReadInt(5); // dpb_output_delay_length_minus1
            reader.ReadInt(5); // time_offset_length
        }
    }
}
