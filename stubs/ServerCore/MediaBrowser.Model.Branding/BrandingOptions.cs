// Stand-in for the server core: the "branding" named configuration.
namespace MediaBrowser.Model.Branding
{
    public class BrandingOptions
    {
        public string LoginDisclaimer { get; set; }

        public string CustomCss { get; set; }
    }
}
