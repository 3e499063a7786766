using System;
using System.Text;

namespace Emby.Model.Sanitation
{
    /// <summary>
    /// Masks the parts of a URL that may identify a server or carry secrets: user info is always
    /// masked, host, port and path as the options say. Text that is no absolute URL is returned as it is.
    /// </summary>
    public static class UrlSanitationExtensions
    {
        private const string Mask = "***";

        public static string SanitizeUrl(this string url, UrlSanitationOptions options)
        {
            if (string.IsNullOrEmpty(url) || !Uri.TryCreate(url, UriKind.Absolute, out var uri) || uri.IsFile)
            {
                return url;
            }

            var builder = new StringBuilder();
            builder.Append(uri.Scheme).Append("://");
            if (!string.IsNullOrEmpty(uri.UserInfo))
            {
                builder.Append(Mask).Append('@');
            }

            builder.Append(options.SanitizeHost ? Mask : uri.Host);
            if (!uri.IsDefaultPort)
            {
                builder.Append(':').Append(options.SanitizePort ? Mask : uri.Port.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }

            builder.Append(options.SanitizePath && uri.AbsolutePath.Length > 1 ? "/" + Mask : uri.AbsolutePath);
            if (!string.IsNullOrEmpty(uri.Query))
            {
                builder.Append(options.SanitizePath ? "?" + Mask : uri.Query);
            }

            return builder.ToString();
        }
    }
}
