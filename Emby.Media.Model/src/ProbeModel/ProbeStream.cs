/*
 * One stream entry of a probe result, with property names matching the probe JSON keys. Almost
 * every field is nullable or a reference type, so absent keys stay null. Values such as
 * sample_rate, the frame rates and time_base are strings and are kept as the text given.
 */
using System;
using System.Collections.Generic;

namespace Emby.Media.Model.ProbeModel
{
    [Serializable]
    public class ProbeStream
    {
        public int? index { get; set; }
        public string codec_name { get; set; }
        public string codec_long_name { get; set; }
        public string profile { get; set; }
        public string codec_type { get; set; }
        public string codec_tag { get; set; }
        public string codec_tag_string { get; set; }
        public string extradata { get; set; }
        public string extradata_hash { get; set; }
        public int? width { get; set; }
        public int? height { get; set; }
        public int? closed_captions { get; set; }
        public int? coded_width { get; set; }
        public int? coded_height { get; set; }
        public int? has_b_frames { get; set; }
        public string sample_aspect_ratio { get; set; }
        public string display_aspect_ratio { get; set; }
        public string pix_fmt { get; set; }
        public int? level { get; set; }
        public string color_range { get; set; }
        public string color_space { get; set; }
        public string color_transfer { get; set; }
        public string color_primaries { get; set; }
        public string chroma_location { get; set; }
        public string field_order { get; set; }
        public string timecode { get; set; }
        public int? refs { get; set; }
        public string is_avc { get; set; }
        public string nal_length_size { get; set; }
        public string sample_fmt { get; set; }
        public string sample_rate { get; set; }
        public int? channels { get; set; }
        public string channel_layout { get; set; }
        public int? bits_per_sample { get; set; }
        public int? attachment_size { get; set; }
        public string id { get; set; }
        public string r_frame_rate { get; set; }
        public string avg_frame_rate { get; set; }
        public string time_base { get; set; }
        public long? start_pts { get; set; }
        public decimal? start_time { get; set; }
        public long? duration_ts { get; set; }
        public decimal? duration { get; set; }
        /// <summary>
        /// int? caps bit_rate and max_bit_rate at int.MaxValue, about 2.1 billion; larger values do
        /// not fit.
        /// </summary>
        public int? bit_rate { get; set; }
        public int? max_bit_rate { get; set; }
        public int? bits_per_raw_sample { get; set; }
        public int? nb_frames { get; set; }
        public int? nb_read_frames { get; set; }
        public int? nb_read_packets { get; set; }
        /// <summary>
        /// Raw string maps as read; no keys are interpreted here.
        /// </summary>
        public Dictionary<string, string> tags { get; set; }
        public Dictionary<string, string> disposition { get; set; }
        public ProbeSideDataList side_data_list { get; set; }
        /// <summary>
        /// codec_type must be non-null because ToUpperInvariant is called on it directly. Example:
        /// codec_type "video" with codec_name "h264" gives "VIDEO: h264".
        /// </summary>
        public override string ToString()
        {
            return $"{codec_type.ToUpperInvariant()}: {codec_name}";
        }
    }
}
