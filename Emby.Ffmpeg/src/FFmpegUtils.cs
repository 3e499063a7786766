using Emby.Ffmpeg.Model.Enums;

namespace Emby.Ffmpeg
{
    /// <summary>
    /// Shared constants of the ffmpeg feature definitions.
    /// </summary>
    public static class FFmpegUtils
    {
        /// <summary>
        /// The flag of an encoder's private options (AV_OPT_FLAG_ENCODING_PARAM).
        /// </summary>
        public const AvOptionFlags EncodingParamFlag = AvOptionFlags.Encoding;
    }
}
