using MediaBrowser.Model.LocalizationAttributes;

namespace Emby.Server.MediaEncoding.Configuration.ToneMapping.Nvidia
{
    using Resources = Emby.Resources.Resources;

    /// <summary>
    /// The tone mapping curves of CUDA tone mapping (the numbers are the filter's).
    /// </summary>
    public enum NvidiaToneMapAlgorithms
    {
        [DescriptionL(nameof(Resources.NvidiaToneMapAlgorithms_None_Disable), typeof(Resources))]
        None = 0,

        Linear = 1,

        Gamma = 2,

        Clip = 3,

        Reinhard = 4,

        Hable = 5,

        Mobius = 6,
    }
}
