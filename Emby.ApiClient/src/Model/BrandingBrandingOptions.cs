namespace Emby.ApiClient.Model
{
    /// <summary>
    /// The server's branding configuration (GET /Branding/Configuration).
    /// </summary>
    public class BrandingBrandingOptions
    {
        public string CustomCss { get; set; }
    }
}
