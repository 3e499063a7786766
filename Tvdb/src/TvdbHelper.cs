/*
 * Turns a relative TVDB image path into an absolute URL under TvdbBaseUrl, adding the banners/
 * folder when it is missing, and passes absolute URLs through unchanged.
 */
using System;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Controller.Providers;
using MediaBrowser.Model.Entities;

namespace Tvdb {
	public static class TvdbHelper
	{
		public static readonly string TvdbBaseUrl = "https://www.thetvdb.com/";
		public static readonly string WebsiteBaseUrl = "https://thetvdb.com/";

		private static readonly string BannerPrefix = "banners/";

		public static string GetImageUrl(string subUrl)
		{
			// Any string containing :// counts as absolute. A null subUrl throws here.
			if (subUrl.IndexOf("://", StringComparison.OrdinalIgnoreCase) != -1)
				return subUrl;

			subUrl = subUrl.TrimStart('/');

			if (!subUrl.StartsWith(BannerPrefix, StringComparison.OrdinalIgnoreCase))
				subUrl = BannerPrefix + subUrl;

			return TvdbBaseUrl + subUrl;
		}
	}
}
