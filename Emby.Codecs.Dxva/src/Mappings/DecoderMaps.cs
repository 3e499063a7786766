/*
 * Maps each listed decoder identifier to the video codec it decodes, and gathers every profile,
 * acceleration mode and vendor-specific variant of a codec under one media type. Some families are
 * split or merged. The combined MPEG2and1 mode maps to mpeg2video. WMV8 modes map to wmv3, while
 * WMV9 modes map to wmv3image. HEVC Main and Main10 both map to hevc, and VP9 profile 0 and 10-bit
 * profile 2 both map to vp9.
 */
using System.Collections.Generic;
using Emby.Media.Model.Enums;

namespace Emby.Codecs.Dxva.Mappings;

/// <summary>
/// Dictionary to map decoder ids to video media types.
/// </summary>
internal static class DecoderMaps
{
    /// <summary>
    /// Each read of this property builds a new dictionary with all entries, so a caller may change
    /// its copy without affecting later reads. A duplicate key would throw when the dictionary is
    /// built, so each identifier appears at most once. No entry maps to vvc. For an identifier with
    /// no entry, the indexer throws KeyNotFoundException and TryGetValue returns false.
    /// </summary>
    public static Dictionary<DecoderIds, VideoMediaTypes> DecoderMediaTypeMap => new()
    {
        { DecoderIds.DXVA2_ModeH261_A, VideoMediaTypes.h261 },
        { DecoderIds.DXVA2_ModeH261_B, VideoMediaTypes.h261 },
        { DecoderIds.DXVA2_ModeH263_A, VideoMediaTypes.h263 },
        { DecoderIds.DXVA2_ModeH263_B, VideoMediaTypes.h263 },
        { DecoderIds.DXVA2_ModeH263_C, VideoMediaTypes.h263 },
        { DecoderIds.DXVA2_ModeH263_D, VideoMediaTypes.h263 },
        { DecoderIds.DXVA2_ModeH263_E, VideoMediaTypes.h263 },
        { DecoderIds.DXVA2_ModeH263_F, VideoMediaTypes.h263 },
        { DecoderIds.DXVA2_ModeMPEG1_A, VideoMediaTypes.mpeg1video },
        { DecoderIds.DXVA2_ModeMPEG1_VLD, VideoMediaTypes.mpeg1video },
        { DecoderIds.DXVA2_ModeMPEG2_A, VideoMediaTypes.mpeg2video },
        { DecoderIds.DXVA2_ModeMPEG2_B, VideoMediaTypes.mpeg2video },
        { DecoderIds.DXVA2_ModeMPEG2_C, VideoMediaTypes.mpeg2video },
        { DecoderIds.DXVA2_ModeMPEG2_D, VideoMediaTypes.mpeg2video },
        { DecoderIds.DXVA2_ModeMPEG2_MOCOMP, VideoMediaTypes.mpeg2video },
        { DecoderIds.DXVA2_ModeMPEG2_IDCT, VideoMediaTypes.mpeg2video },
        { DecoderIds.DXVA2_ModeMPEG2_VLD, VideoMediaTypes.mpeg2video },
        { DecoderIds.DXVA2_ModeMPEG2and1_VLD, VideoMediaTypes.mpeg2video },
        { DecoderIds.DXVA2_ModeH264_A, VideoMediaTypes.h264 },
        { DecoderIds.DXVA2_ModeH264_B, VideoMediaTypes.h264 },
        { DecoderIds.DXVA2_ModeH264_C, VideoMediaTypes.h264 },
        { DecoderIds.DXVA2_ModeH264_D, VideoMediaTypes.h264 },
        { DecoderIds.DXVA2_ModeH264_E, VideoMediaTypes.h264 },
        { DecoderIds.DXVA2_ModeH264_F, VideoMediaTypes.h264 },
        { DecoderIds.DXVA2_ModeH264_VLD_WithFMOASO_NoFGT, VideoMediaTypes.h264 },
        { DecoderIds.DXVA2_ModeH264_VLD_SVC_Scalable_Constrained_Baseline_Profile, VideoMediaTypes.h264 },
        { DecoderIds.DXVA2_ModeH264_VLD_SVC_Scalable_Baseline, VideoMediaTypes.h264 },
        { DecoderIds.DXVA2_ModeH264_VLD_SVC_Restricted_Scalable_High_Progressive, VideoMediaTypes.h264 },
        { DecoderIds.DXVA2_ModeH264_VLD_SVC_Scalable_High, VideoMediaTypes.h264 },
        { DecoderIds.DXVA2_ModeH264_VLD_Stereo_Progressive_NoFGT, VideoMediaTypes.h264 },
        { DecoderIds.DXVA2_ModeH264_VLD_Stereo_NoFGT, VideoMediaTypes.h264 },
        { DecoderIds.DXVA2_ModeH264_VLD_Multiview_NoFGT, VideoMediaTypes.h264 },
        { DecoderIds.DXVA2_ModeH264_VLD_NoFGT_Flash, VideoMediaTypes.h264 },
        { DecoderIds.DXVA2_ModeH264_VLD_Multiview_Avivo, VideoMediaTypes.h264 },
        { DecoderIds.DXVADDI_Intel_ModeH264_A, VideoMediaTypes.h264 },
        { DecoderIds.DXVADDI_Intel_ModeH264_C, VideoMediaTypes.h264 },
        { DecoderIds.DXVADDI_Intel_ModeH264_E, VideoMediaTypes.h264 },
        { DecoderIds.DXVA2_ModeHEVC_VLD_Main, VideoMediaTypes.hevc },
        { DecoderIds.DXVA2_ModeHEVC_VLD_Main10, VideoMediaTypes.hevc },
        { DecoderIds.DXVA2_ModeWMV8_A, VideoMediaTypes.wmv3 },
        { DecoderIds.DXVA2_ModeWMV8_B, VideoMediaTypes.wmv3 },
        { DecoderIds.DXVA2_ModeWMV9_A, VideoMediaTypes.wmv3image },
        { DecoderIds.DXVA2_ModeWMV9_B, VideoMediaTypes.wmv3image },
        { DecoderIds.DXVA2_ModeWMV9_C, VideoMediaTypes.wmv3image },
        { DecoderIds.DXVA2_ModeVC1_A, VideoMediaTypes.vc1 },
        { DecoderIds.DXVA2_ModeVC1_B, VideoMediaTypes.vc1 },
        { DecoderIds.DXVA2_ModeVC1_C, VideoMediaTypes.vc1 },
        { DecoderIds.DXVA2_ModeVC1_D, VideoMediaTypes.vc1 },
        { DecoderIds.DXVA2_ModeVC1_D2010, VideoMediaTypes.vc1 },
        { DecoderIds.DXVA2_Intel_VC1_ClearVideo, VideoMediaTypes.vc1 },
        { DecoderIds.DXVA2_Intel_VC1_ClearVideo_2, VideoMediaTypes.vc1 },
        { DecoderIds.DXVA2_ModeMPEG4pt2_VLD_Simple, VideoMediaTypes.mpeg4 },
        { DecoderIds.DXVA2_ModeMPEG4pt2_VLD_AdvSimple_NoGMC, VideoMediaTypes.mpeg4 },
        { DecoderIds.DXVA2_ModeMPEG4pt2_VLD_AdvSimple_GMC, VideoMediaTypes.mpeg4 },
        { DecoderIds.DXVA2_nVidia_MPEG4_ASP, VideoMediaTypes.mpeg4 },
        { DecoderIds.DXVA2_ModeMPEG4pt2_VLD_AdvSimple_Avivo, VideoMediaTypes.mpeg4 },
        { DecoderIds.DXVA2_ModeVP9_VLD_Profile0, VideoMediaTypes.vp9 },
        { DecoderIds.DXVA2_ModeVP9_VLD_10bit_Profile2, VideoMediaTypes.vp9 },
        { DecoderIds.DXVA2_ModeVP8_VLD, VideoMediaTypes.vp8 },
        { DecoderIds.DXVA2_ModeAV1_VLD_Profile0, VideoMediaTypes.av1 },
    };
}
