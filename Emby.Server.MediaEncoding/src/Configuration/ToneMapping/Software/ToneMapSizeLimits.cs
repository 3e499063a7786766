using MediaBrowser.Model.LocalizationAttributes;

namespace Emby.Server.MediaEncoding.Configuration.ToneMapping.Software
{
    using Resources = Emby.Resources.Resources;

    /// <summary>
    /// The largest video height that software tone mapping works on (the number is the height; 0: no limit).
    /// </summary>
    public enum ToneMapSizeLimits
    {
        [DescriptionL(nameof(Resources.ToneMapSizeLimits_None_No_Limit), typeof(Resources))]
        None = 0,

        Limit720 = 720,

        Limit1080 = 1080,

        Limit1440 = 1440,

        Limit2160 = 2160,
    }
}
