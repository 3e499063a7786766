/*
 * Mirrors one frame entry of ffprobe JSON output, with a single flat set of members covering
 * audio, video and subtitle frames. Members for the other media types are nullable, so they can
 * stay null. Most timestamps come in pairs: an integer count in stream time-base units and a
 * decimal *_time value in seconds.
 */
using System;
using System.Globalization;

namespace Emby.Media.Model.ProbeModel {
	[Serializable]
	public class ProbeFrame {
		public string media_type { get; set; }
		public int? format { get; set; }
		public int? stream_index { get; set; }
		/// <summary>
		/// Not nullable, so a frame whose JSON lacks key_frame reads as 0.
		/// </summary>
		public int key_frame { get; set; }
		public long? pts { get; set; }
		public decimal? pts_time { get; set; }
		public long? pkt_pts { get; set; }
		public decimal? pkt_pts_time { get; set; }
		public long? pkt_dts { get; set; }
		public decimal? pkt_dts_time { get; set; }
		public long? best_effort_timestamp { get; set; }
		public decimal? best_effort_timestamp_time { get; set; }
		public long? pkt_duration { get; set; }
		public decimal? pkt_duration_time { get; set; }
		public long? pkt_pos { get; set; }
		public int? pkt_size { get; set; }

		// audio
		public string sample_fmt { get; set; }
		public long? nb_samples { get; set; }
		public int? channels { get; set; }
		public string channel_layout { get; set; }

		// video
		public int? width { get; set; }
		public int? height { get; set; }
		public string pix_fmt { get; set; }
		public string sample_aspect_ratio { get; set; }
		public string pict_type { get; set; }
		public long? coded_picture_number { get; set; }
		public long? display_picture_number { get; set; }
		public int? interlaced_frame { get; set; }
		public int? top_field_first { get; set; }
		public int? repeat_pict { get; set; }
		public string color_range { get; set; }
		public string color_space { get; set; }
		public string color_transfer { get; set; }
		public string color_primaries { get; set; }

		// subtitle
		public string subtitle_fmt { get; set; }
		public long? subtitle_pts { get; set; }
		public decimal? subtitle_pts_time { get; set; }
		public long? subtitle_duration { get; set; }
		public decimal? subtitle_duration_time { get; set; }
		public int? num_subtitle_rects { get; set; }

		/// <summary>
		/// Typed as a parsed ProbeSideDataList here, unlike ProbePacket, which keeps its side data
		/// as a raw JsonString.
		/// </summary>
		public ProbeSideDataList side_data_list { get; set; }

		/// <summary>
		/// If pts is null, string.Format renders the argument as empty, giving "Frame #". A pts of
		/// 1200 gives "Frame #1200".
		/// </summary>
		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "Frame #{0:D}", pts);
	}
}
