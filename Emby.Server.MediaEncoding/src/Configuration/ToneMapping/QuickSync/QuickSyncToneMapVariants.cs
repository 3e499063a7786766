using MediaBrowser.Model.LocalizationAttributes;

namespace Emby.Server.MediaEncoding.Configuration.ToneMapping.QuickSync
{
    using Resources = Emby.Resources.Resources;

    /// <summary>
    /// How QuickSync tone maps: not at all, with supertonemap_opencl, or with the OpenCL VPP filter.
    /// </summary>
    public enum QuickSyncToneMapVariants
    {
        [DescriptionL(nameof(Resources.QuickSyncToneMapVariants_None_Disable), typeof(Resources))]
        None,

        SuperT,

        ExtraT,
    }
}
