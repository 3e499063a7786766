namespace Emby.Model.Sanitation
{
    /// <summary>
    /// Which parts of a URL are masked before it is written to a log.
    /// </summary>
    public class UrlSanitationOptions
    {
        public bool SanitizeHost { get; set; }

        public bool SanitizePath { get; set; }

        public bool SanitizePort { get; set; }
    }
}
