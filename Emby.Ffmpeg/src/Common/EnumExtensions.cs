using System;

namespace Emby.Ffmpeg.Common
{
    /// <summary>
    /// Enum lookups of the ffmpeg model; they use the media model's enum cache.
    /// </summary>
    public static class EnumExtensions
    {
        /// <summary>
        /// The value whose name (case-insensitive) or alias is the given text, else null.
        /// </summary>
        public static T? EnumFromStringOrAlias<T>(string value) where T : struct, Enum
            => Emby.Media.Common.Extensions.EnumExtensions.EnumFromStringOrAlias<T>(value);
    }
}
