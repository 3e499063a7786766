namespace Emby.Media.Model.ProbeModel.SideData
{
    /// <summary>
    /// Unlike the other side data types, these fields are plain ints. A missing key therefore reads
    /// as 0, the same as an explicit 0.
    /// </summary>
    public class ProbeSideDataDovi : ProbeSideData
    {
        /// <summary>
        /// Dispatch compares this text exactly, including letter case and spaces.
        /// </summary>
        public const string SideDataTypeName = "DOVI configuration record";
        public int dv_version_major { get; set; }
        public int dv_version_minor { get; set; }
        public int dv_profile { get; set; }
        public int dv_level { get; set; }

        // rpu == if the stream has an RPU (reference picture unit)
        // bg == backwards compat: if we the base layer can be decoded by a stream without dovi
        // el == subsidiary feature informtion: can a stream only read the EL if present
        // Also, when an EL is present, it can never act as a "backwards compat" layer, so bl_present_flag will be 0.
        // There are some types of streams which are backwards compatible but are still dual layer:
        // In dv profile 8.4, which signals hlg@1080p, there is an EL which runs at 1/4 resolution
        // for the purpose of providing features to fine tune the dynamic metadata, but is nominally
        // not intended to be output even on a dolby vision device.
        public int rpu_present_flag { get; set; }
        public int el_present_flag { get; set; }
        public int bl_present_flag { get; set; }

        // always one of:
        // 0: None
        // 1: Bl is backward compatible to HDR10
        // 2: Bl is backward compatible to SDR
        // 4: Bl is backward compatible to HLG
        // 6:    ?? unknown
        public int dv_bl_signal_compatibility_id { get; set; }
    }
}
