// Stand-in for the client app: the helpers its players use to build device profiles.
using System.Collections.Generic;
using Emby.ApiClient.Model;

namespace Emby.Client.BasePlayer.Common
{
    public static class ProfileExtensions
    {
        public static string JoinString<T>(this IEnumerable<T> values, string separator)
        {
            return string.Join(separator, values);
        }

        public static void Add(this List<SubtitleProfile> profiles, string format, SubtitleDeliveryMethod method)
        {
            profiles.Add(new SubtitleProfile { Format = format, Method = method });
        }
    }
}
