// Stand-in for the client app: the texts of its player resources that the player plug-ins use.
namespace Emby.Client.BasePlayer
{
    /// <summary>
    /// Returns fixed English texts with no culture lookup; the Failed_ texts carry a {0} slot for
    /// string.Format.
    /// </summary>
    public static class PlayerResources
    {
        public static string Advanced => "Advanced";
        public static string Decoding => "Decoding";
        public static string HDR => "HDR";
        public static string Video_Output => "Video Output";
        public static string Video_Decoder_Mode => "Video Decoder Mode";
        public static string HDR_Support => "HDR Support";
        public static string Disable_Server_Transcoding_for_High_Bitrate_Video => "Disable Server Transcoding for High Bitrate Video";
        public static string Xbox_has_problems_playing_certain_video_content_with_high_bitrates_ => "Xbox has problems playing certain video content with high bitrates.";
        public static string WARNING__This_option_is_unsupported__ => "WARNING: This option is unsupported!";
        public static string Allow_10bit => "Allow 10bit";
        public static string Allow_BGRA8 => "Allow BGRA8";
        public static string Allow_IYUV => "Allow IYUV";
        public static string Allow_nv12 => "Allow NV12";
        public static string Default__Yes => "Default: Yes";
        public static string Default__No => "Default: No";
        public static string Cannot_set_audio_stream_index_because => "Cannot set audio stream index because the stream is not among the item's audio tracks";
        public static string Failed_to_play_item___0_ => "Failed to play item: {0}";
        public static string Failed_to_create_playback_item_for__0_ => "Failed to create playback item for {0}";
        public static string Failed_to_add_external_subtitle_stream__0_ => "Failed to add external subtitle stream {0}";
        public static string Failed_to_create_Uri_for_media_Item__0_ => "Failed to create Uri for media Item {0}";
    }
}
