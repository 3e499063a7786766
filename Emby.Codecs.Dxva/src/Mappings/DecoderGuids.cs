/*
 * Holds named GUID values for DXVA decoder modes, one public static field per mode. The modes
 * cover H.261, H.263, MPEG-1, MPEG-2, H.264 (including SVC, stereo and multiview variants), HEVC,
 * WMV8, WMV9, VC-1 and MPEG-4 Part 2, along with several vendor-named entries. The class has no
 * methods. Each field is built from a braced string by the Guid constructor when the class is
 * first accessed, so a malformed string would surface as a TypeInitializationException on first
 * use of any field. Guid compares by value, so matching against these fields tests the 128-bit
 * value, not the reference.
 */
using System;

namespace Emby.Codecs.Dxva.Mappings {
    public static class DecoderGuids {
        /// <summary>
        /// These lettered entries share every group but the first with the MPEG-1 A, MPEG-2 A to D,
        /// H.264 A to F, WMV and VC-1 lettered entries below. An edit to a first group must keep
        /// every value distinct.
        /// </summary>
        public static Guid DXVA2_ModeH261_A = new Guid("{1B81BE01-A0C7-11D3-B984-00C04F2E73C5}");
        public static Guid DXVA2_ModeH261_B = new Guid("{1B81BE02-A0C7-11D3-B984-00C04F2E73C5}");
        public static Guid DXVA2_ModeH263_A = new Guid("{1B81BE03-A0C7-11D3-B984-00C04F2E73C5}");
        public static Guid DXVA2_ModeH263_B = new Guid("{1B81BE04-A0C7-11D3-B984-00C04F2E73C5}");
        public static Guid DXVA2_ModeH263_C = new Guid("{1B81BE05-A0C7-11D3-B984-00C04F2E73C5}");
        public static Guid DXVA2_ModeH263_D = new Guid("{1B81BE06-A0C7-11D3-B984-00C04F2E73C5}");
        public static Guid DXVA2_ModeH263_E = new Guid("{1B81BE07-A0C7-11D3-B984-00C04F2E73C5}");
        public static Guid DXVA2_ModeH263_F = new Guid("{1B81BE08-A0C7-11D3-B984-00C04F2E73C5}");
        public static Guid DXVA2_ModeMPEG1_A = new Guid("{1B81BE09-A0C7-11D3-B984-00C04F2E73C5}");
        /// <summary>
        /// MPEG1_VLD has its own value outside the shared pattern, even though it sits between two
        /// lettered entries.
        /// </summary>
        public static Guid DXVA2_ModeMPEG1_VLD = new Guid("{6F3EC719-3735-42CC-8063-65CC3CB36616}");
        public static Guid DXVA2_ModeMPEG2_A = new Guid("{1B81BE0A-A0C7-11D3-B984-00C04F2E73C5}");
        public static Guid DXVA2_ModeMPEG2_B = new Guid("{1B81BE0B-A0C7-11D3-B984-00C04F2E73C5}");
        public static Guid DXVA2_ModeMPEG2_C = new Guid("{1B81BE0C-A0C7-11D3-B984-00C04F2E73C5}");
        public static Guid DXVA2_ModeMPEG2_D = new Guid("{1B81BE0D-A0C7-11D3-B984-00C04F2E73C5}");
        /// <summary>
        /// The MOCOMP, IDCT and VLD entries use standalone values rather than the shared trailing
        /// groups.
        /// </summary>
        public static Guid DXVA2_ModeMPEG2_MOCOMP = new Guid("{E6A9F44B-61B0-4563-9EA4-63D2A3C6FE66}");
        public static Guid DXVA2_ModeMPEG2_IDCT = new Guid("{BF22AD00-03EA-4690-8077-473346209B7E}");
        public static Guid DXVA2_ModeMPEG2_VLD = new Guid("{EE27417F-5E28-4E65-BEEA-1D26B508ADC9}");
        /// <summary>
        /// This combined entry differs from both MPEG1_VLD and MPEG2_VLD, so a match on one of them
        /// says nothing about the others.
        /// </summary>
        public static Guid DXVA2_ModeMPEG2and1_VLD = new Guid("{86695F12-340E-4F04-9FD3-9253DD327460}");
        /// <summary>
        /// H.264 A to F run consecutively in the first group, one step apart.
        /// </summary>
        public static Guid DXVA2_ModeH264_A = new Guid("{1B81BE64-A0C7-11D3-B984-00C04F2E73C5}");
        public static Guid DXVA2_ModeH264_B = new Guid("{1B81BE65-A0C7-11D3-B984-00C04F2E73C5}");
        public static Guid DXVA2_ModeH264_C = new Guid("{1B81BE66-A0C7-11D3-B984-00C04F2E73C5}");
        public static Guid DXVA2_ModeH264_D = new Guid("{1B81BE67-A0C7-11D3-B984-00C04F2E73C5}");
        public static Guid DXVA2_ModeH264_E = new Guid("{1B81BE68-A0C7-11D3-B984-00C04F2E73C5}");
        public static Guid DXVA2_ModeH264_F = new Guid("{1B81BE69-A0C7-11D3-B984-00C04F2E73C5}");
        /// <summary>
        /// From here to the Avivo entry, each H.264 VLD variant has its own unrelated value, so
        /// none can be derived from another.
        /// </summary>
        public static Guid DXVA2_ModeH264_VLD_WithFMOASO_NoFGT = new Guid("{D5F04FF9-3418-45D8-9561-32A76AAE2DDD}");
        public static Guid DXVA2_ModeH264_VLD_SVC_Scalable_Constrained_Baseline_Profile = new Guid("{9B8175D4-D670-4CF2-A9F0-FA56DF71A1AE}");
        public static Guid DXVA2_ModeH264_VLD_SVC_Scalable_Baseline = new Guid("{C30700C4-E384-43E0-B982-2D89EE7F77C4}");
        public static Guid DXVA2_ModeH264_VLD_SVC_Restricted_Scalable_High_Progressive = new Guid("{8EFA5926-BD9E-4B04-8B72-8F977DC44C36}");
        public static Guid DXVA2_ModeH264_VLD_SVC_Scalable_High = new Guid("{728012C9-66A8-422F-97E9-B5E39B51C053}");
        public static Guid DXVA2_ModeH264_VLD_Stereo_Progressive_NoFGT = new Guid("{D79BE8DA-0CF1-4C81-B82A-69A4E236F43D}");
        public static Guid DXVA2_ModeH264_VLD_Stereo_NoFGT = new Guid("{F9AACCBB-C2B6-4CFC-8779-5707B1760552}");
        public static Guid DXVA2_ModeH264_VLD_Multiview_NoFGT = new Guid("{705B9D82-76CF-49D6-B7E6-AC8872DB013C}");
        public static Guid DXVA2_ModeH264_VLD_NoFGT_Flash = new Guid("{4245F676-2BBC-4166-A0BB-54E7B849C380}");
        public static Guid DXVA2_ModeH264_VLD_Multiview_Avivo = new Guid("{9901CCD3-CA12-4B7E-867A-E2223D9255C3}");
        /// <summary>
        /// These three share all groups but the first, which steps by two for A, C and E, and the
        /// class has no B, D or F counterparts.
        /// </summary>
        public static Guid DXVADDI_Intel_ModeH264_A = new Guid("{604F8E64-4951-4C54-88FE-ABD25C15B3D6}");
        public static Guid DXVADDI_Intel_ModeH264_C = new Guid("{604F8E66-4951-4C54-88FE-ABD25C15B3D6}");
        public static Guid DXVADDI_Intel_ModeH264_E = new Guid("{604F8E68-4951-4C54-88FE-ABD25C15B3D6}");
        /// <summary>
        /// Only Main and Main10 are listed for HEVC.
        /// </summary>
        public static Guid DXVA2_ModeHEVC_VLD_Main = new Guid("{5B11D51B-2F4C-4452-BCC3-09F2A1160CC0}");
        public static Guid DXVA2_ModeHEVC_VLD_Main10 = new Guid("{107AF0E0-EF1A-4D19-ABA8-67A163073D13}");
        /// <summary>
        /// The WMV9_C first group does not follow WMV9_B's directly, so these values cannot be
        /// derived by counting up.
        /// </summary>
        public static Guid DXVA2_ModeWMV8_A = new Guid("{1B81BE80-A0C7-11D3-B984-00C04F2E73C5}");
        public static Guid DXVA2_ModeWMV8_B = new Guid("{1B81BE81-A0C7-11D3-B984-00C04F2E73C5}");
        public static Guid DXVA2_ModeWMV9_A = new Guid("{1B81BE90-A0C7-11D3-B984-00C04F2E73C5}");
        public static Guid DXVA2_ModeWMV9_B = new Guid("{1B81BE91-A0C7-11D3-B984-00C04F2E73C5}");
        public static Guid DXVA2_ModeWMV9_C = new Guid("{1B81BE94-A0C7-11D3-B984-00C04F2E73C5}");
        public static Guid DXVA2_ModeVC1_A = new Guid("{1B81BEA0-A0C7-11D3-B984-00C04F2E73C5}");
        public static Guid DXVA2_ModeVC1_B = new Guid("{1B81BEA1-A0C7-11D3-B984-00C04F2E73C5}");
        public static Guid DXVA2_ModeVC1_C = new Guid("{1B81BEA2-A0C7-11D3-B984-00C04F2E73C5}");
        public static Guid DXVA2_ModeVC1_D = new Guid("{1B81BEA3-A0C7-11D3-B984-00C04F2E73C5}");
        /// <summary>
        /// VC1_D2010 is a separate value from VC1_D, so a check for one does not cover the other.
        /// </summary>
        public static Guid DXVA2_ModeVC1_D2010 = new Guid("{1B81BEA4-A0C7-11D3-B984-00C04F2E73C5}");
        /// <summary>
        /// Both ClearVideo entries use their own standalone values, unlike the lettered VC-1
        /// entries above.
        /// </summary>
        public static Guid DXVA2_Intel_VC1_ClearVideo = new Guid("{BCC5DB6D-A2B6-4AF0-ACE4-ADB1F787BC89}");
        public static Guid DXVA2_Intel_VC1_ClearVideo_2 = new Guid("{E07EC519-E651-4CD6-AC84-1370CCEEC851}");
        /// <summary>
        /// MPEG-4 Part 2 covers Simple and Advanced Simple with and without GMC, followed by two
        /// vendor-named variants with standalone values.
        /// </summary>
        public static Guid DXVA2_ModeMPEG4pt2_VLD_Simple = new Guid("{EFD64D74-C9E8-41D7-A5E9-E9B0E39FA319}");
        public static Guid DXVA2_ModeMPEG4pt2_VLD_AdvSimple_NoGMC = new Guid("{ED418A9F-010D-4EDA-9AE3-9A65358D8D2E}");
        public static Guid DXVA2_ModeMPEG4pt2_VLD_AdvSimple_GMC = new Guid("{AB998B5B-4258-44A9-9FEB-94E597A6BAAE}");
        public static Guid DXVA2_nVidia_MPEG4_ASP = new Guid("{9947EC6F-689B-11DC-A320-0019DBBC4184}");
        public static Guid DXVA2_ModeMPEG4pt2_VLD_AdvSimple_Avivo = new Guid("{7C74ADC6-E2BA-4ADE-86DE-30BEABB40CC1}");
    }
}
