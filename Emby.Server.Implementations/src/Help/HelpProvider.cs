using System;
using MediaBrowser.Common;
using MediaBrowser.Controller;
using MediaBrowser.Controller.Help;
using MediaBrowser.Model.Updates;
using ServiceStack;

namespace Emby.Server.Implementations.Help
{
    /// <summary>
    /// This class handles providing the correct full url for a help link.
    /// </summary>
    public class HelpProvider : IHelpProvider
    {
        const string ForwardUrlStable = "https://help.example/xref/fw";
        const string ForwardUrlBeta = "https://help.example/xref/betafw";

        const string HostStable = "help.example";
        const string HostBeta = "betadocs.help.example";

        const string PathStable = "/support/articles";
        const string PathBeta = "/articles";

        private readonly string forwardUrl;
        private readonly bool replaceForBeta;

        public HelpProvider(IServerApplicationHost appHost)
        {
            // Any update level other than Release counts as a test channel and gets both the beta
            // forward link and the stable-to-beta rewrite.
            if (appHost.SystemUpdateLevel == PackageVersionClass.Release)
            {
                this.forwardUrl = ForwardUrlStable;
            }
            else
            {
                this.forwardUrl = ForwardUrlBeta;
                this.replaceForBeta = true;
            }
        }

        /// <summary>
        /// For legacy reason there still exist some "uid:" urls.
        /// We need to replace then with a proper forward url.
        /// Also handles applying any pre-processing.
        /// </summary>
        public Uri PrepareHelpUrl(Uri url)
        {
            if (url == null)
            {
                return null;
            }

            if (url.Scheme == "uid")
            {
                // Trimming leading slashes makes "uid:/abc" and "uid:abc" both yield the code
                // "abc".
                return CreateUrlFromUid(url.AbsolutePath.TrimStart('/'));
            }

            // Only the exact stable host is rewritten; other hosts pass through unchanged.
            if (replaceForBeta && url.Host == HostStable && url.AbsolutePath.StartsWithIgnoreCase(PathStable))
            {
                // Translate stable to point to beta
                UriBuilder b = new UriBuilder(url)
                {
                    Host = HostBeta
                };

                // Replaces every case-insensitive occurrence in the path, so
                // "/support/articles/123" becomes "/articles/123"; query and fragment are kept.
                b.Path = b.Path.Replace(PathStable, PathBeta, StringComparison.InvariantCultureIgnoreCase);

                return b.Uri;
            }

            return url;
        }

        /// <summary>
        /// For legacy reason there still exist some "uid:" urls.
        /// We need to replace then with a proper forward url.
        /// Also handles applying any pre-processing.
        /// </summary>
        public Uri PrepareHelpUrl(string url)
        {
            if (String.IsNullOrEmpty(url))
            {
                return null;
            }

            // Any other text, including other schemes, is taken as a bare code.
            if (url.StartsWithIgnoreCase("https:") || url.StartsWithIgnoreCase("http:"))
            {
                // A malformed http or https address makes the Uri constructor throw.
                return PrepareHelpUrl(new Uri(url));
            }
            else if (url.StartsWithIgnoreCase("uid:"))
            {
                // Retains past behavior
                return CreateUrlFromUid(url.Substring(4));
            }
            else
            {
                // Retains past behavior
                return CreateUrlFromUid(url);
            }
        }

        private Uri CreateUrlFromUid(string uid)
        {
            UriBuilder builder = new UriBuilder(new Uri(this.forwardUrl));
            builder.Query = "uid=" + uid;
            return builder.Uri;
        }
    }
}
