using MediaBrowser.Model.LocalizationAttributes;

namespace Emby.Server.MediaEncoding.Configuration.ToneMapping.Vaapi
{
    using Resources = Emby.Resources.Resources;

    /// <summary>
    /// How VAAPI tone maps: not at all, with tonemap_vaapi, or with tonemap_opencl.
    /// </summary>
    public enum VaapiToneMapVariants
    {
        [DescriptionL(nameof(Resources.VaapiToneMapVariants_None_Disable), typeof(Resources))]
        None,

        [DescriptionL(nameof(Resources.VaapiToneMapVariants_Native_VAAPI_HW_Tone_Mapping), typeof(Resources))]
        Native,

        ExtraT,
    }
}
