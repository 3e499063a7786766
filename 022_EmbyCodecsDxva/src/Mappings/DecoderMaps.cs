using System.Collections.Generic;
using Emby.Media.Model.Enums;

namespace Emby.Codecs.Dxva.Mappings;

/// <summary>
/// Dictionary to map decoder ids to video media types.
/// </summary>
internal static class DecoderMaps
{
    /// <summary>
    /// A new dictionary is built on every access, so changes made by a caller never persist, and
    /// each read allocates. Several decoder ids, including vendor-specific ones, map to the same
    /// media type. Both WMV8 ids map to VC_WMV3 and the WMV9 ids map to VC_WMV3I. An id with no
    /// entry has no media type: the indexer throws KeyNotFoundException and TryGetValue returns
    /// false. A new id must therefore be added here before it can be matched to a codec. Adding the
    /// same id twice makes the initializer throw ArgumentException on every access, not at startup.
    /// </summary>
    public static Dictionary<DecoderIds, VideoMediaTypes> DecoderMediaTypeMap => new()
    {
        { DecoderIds.DXVA2_ModeH261_A, VideoMediaTypes.VC_H261 },
        { DecoderIds.DXVA2_ModeH261_B, VideoMediaTypes.VC_H261 },
        { DecoderIds.DXVA2_ModeH263_A, VideoMediaTypes.VC_H263 },
        { DecoderIds.DXVA2_ModeH263_B, VideoMediaTypes.VC_H263 },
        { DecoderIds.DXVA2_ModeH263_C, VideoMediaTypes.VC_H263 },
        { DecoderIds.DXVA2_ModeH263_D, VideoMediaTypes.VC_H263 },
        { DecoderIds.DXVA2_ModeH263_E, VideoMediaTypes.VC_H263 },
        { DecoderIds.DXVA2_ModeH263_F, VideoMediaTypes.VC_H263 },
        { DecoderIds.DXVA2_ModeMPEG1_A, VideoMediaTypes.VC_MPEG1 },
        { DecoderIds.DXVA2_ModeMPEG1_VLD, VideoMediaTypes.VC_MPEG1 },
        { DecoderIds.DXVA2_ModeMPEG2_A, VideoMediaTypes.VC_MPEG2 },
        { DecoderIds.DXVA2_ModeMPEG2_B, VideoMediaTypes.VC_MPEG2 },
        { DecoderIds.DXVA2_ModeMPEG2_C, VideoMediaTypes.VC_MPEG2 },
        { DecoderIds.DXVA2_ModeMPEG2_D, VideoMediaTypes.VC_MPEG2 },
        { DecoderIds.DXVA2_ModeMPEG2_MOCOMP, VideoMediaTypes.VC_MPEG2 },
        { DecoderIds.DXVA2_ModeMPEG2_IDCT, VideoMediaTypes.VC_MPEG2 },
        { DecoderIds.DXVA2_ModeMPEG2_VLD, VideoMediaTypes.VC_MPEG2 },
        { DecoderIds.DXVA2_ModeMPEG2and1_VLD, VideoMediaTypes.VC_MPEG2 },
        { DecoderIds.DXVA2_ModeH264_A, VideoMediaTypes.VC_AVC },
        { DecoderIds.DXVA2_ModeH264_B, VideoMediaTypes.VC_AVC },
        { DecoderIds.DXVA2_ModeH264_C, VideoMediaTypes.VC_AVC },
        { DecoderIds.DXVA2_ModeH264_D, VideoMediaTypes.VC_AVC },
        { DecoderIds.DXVA2_ModeH264_E, VideoMediaTypes.VC_AVC },
        { DecoderIds.DXVA2_ModeH264_F, VideoMediaTypes.VC_AVC },
        { DecoderIds.DXVA2_ModeH264_VLD_WithFMOASO_NoFGT, VideoMediaTypes.VC_AVC },
        { DecoderIds.DXVA2_ModeH264_VLD_SVC_Scalable_Constrained_Baseline_Profile, VideoMediaTypes.VC_AVC },
        { DecoderIds.DXVA2_ModeH264_VLD_SVC_Scalable_Baseline, VideoMediaTypes.VC_AVC },
        { DecoderIds.DXVA2_ModeH264_VLD_SVC_Restricted_Scalable_High_Progressive, VideoMediaTypes.VC_AVC },
        { DecoderIds.DXVA2_ModeH264_VLD_SVC_Scalable_High, VideoMediaTypes.VC_AVC },
        { DecoderIds.DXVA2_ModeH264_VLD_Stereo_Progressive_NoFGT, VideoMediaTypes.VC_AVC },
        { DecoderIds.DXVA2_ModeH264_VLD_Stereo_NoFGT, VideoMediaTypes.VC_AVC },
        { DecoderIds.DXVA2_ModeH264_VLD_Multiview_NoFGT, VideoMediaTypes.VC_AVC },
        { DecoderIds.DXVA2_ModeH264_VLD_NoFGT_Flash, VideoMediaTypes.VC_AVC },
        { DecoderIds.DXVA2_ModeH264_VLD_Multiview_Avivo, VideoMediaTypes.VC_AVC },
        { DecoderIds.DXVADDI_Intel_ModeH264_A, VideoMediaTypes.VC_AVC },
        { DecoderIds.DXVADDI_Intel_ModeH264_C, VideoMediaTypes.VC_AVC },
        { DecoderIds.DXVADDI_Intel_ModeH264_E, VideoMediaTypes.VC_AVC },
        { DecoderIds.DXVA2_ModeHEVC_VLD_Main, VideoMediaTypes.VC_HEVC },
        { DecoderIds.DXVA2_ModeHEVC_VLD_Main10, VideoMediaTypes.VC_HEVC },
        { DecoderIds.DXVA2_ModeWMV8_A, VideoMediaTypes.VC_WMV3 },
        { DecoderIds.DXVA2_ModeWMV8_B, VideoMediaTypes.VC_WMV3 },
        { DecoderIds.DXVA2_ModeWMV9_A, VideoMediaTypes.VC_WMV3I },
        { DecoderIds.DXVA2_ModeWMV9_B, VideoMediaTypes.VC_WMV3I },
        { DecoderIds.DXVA2_ModeWMV9_C, VideoMediaTypes.VC_WMV3I },
        { DecoderIds.DXVA2_ModeVC1_A, VideoMediaTypes.VC_VC1 },
        { DecoderIds.DXVA2_ModeVC1_B, VideoMediaTypes.VC_VC1 },
        { DecoderIds.DXVA2_ModeVC1_C, VideoMediaTypes.VC_VC1 },
        { DecoderIds.DXVA2_ModeVC1_D, VideoMediaTypes.VC_VC1 },
        { DecoderIds.DXVA2_ModeVC1_D2010, VideoMediaTypes.VC_VC1 },
        { DecoderIds.DXVA2_Intel_VC1_ClearVideo, VideoMediaTypes.VC_VC1 },
        { DecoderIds.DXVA2_Intel_VC1_ClearVideo_2, VideoMediaTypes.VC_VC1 },
        { DecoderIds.DXVA2_ModeMPEG4pt2_VLD_Simple, VideoMediaTypes.VC_MPEG4 },
        { DecoderIds.DXVA2_ModeMPEG4pt2_VLD_AdvSimple_NoGMC, VideoMediaTypes.VC_MPEG4 },
        { DecoderIds.DXVA2_ModeMPEG4pt2_VLD_AdvSimple_GMC, VideoMediaTypes.VC_MPEG4 },
        { DecoderIds.DXVA2_nVidia_MPEG4_ASP, VideoMediaTypes.VC_MPEG4 },
        { DecoderIds.DXVA2_ModeMPEG4pt2_VLD_AdvSimple_Avivo, VideoMediaTypes.VC_MPEG4 },
        { DecoderIds.DXVA2_ModeVP9_VLD_Profile0, VideoMediaTypes.VC_VP9 },
        { DecoderIds.DXVA2_ModeVP9_VLD_10bit_Profile2, VideoMediaTypes.VC_VP9 },
        { DecoderIds.DXVA2_ModeVP8_VLD, VideoMediaTypes.VC_VP8 },
        { DecoderIds.DXVA2_ModeAV1_VLD_Profile0, VideoMediaTypes.VC_AV1 },
    };
}
