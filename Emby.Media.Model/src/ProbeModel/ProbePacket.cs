/*
 * Mirrors one packet entry of ffprobe JSON output: its stream, position, size, timestamps, flags
 * and optional payload data, with side data kept as raw JSON.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using MediaBrowser.Model.Serialization;

namespace Emby.Media.Model.ProbeModel {
	[Serializable]
	public class ProbePacket {
		/// <summary>
		/// stream_index and pos are not nullable and read as 0 when absent.
		/// </summary>
		public int stream_index { get; set; }
		public long pos { get; set; }
		public int? size { get; set; }

		public string codec_type { get; set; }
		public long? pts { get; set; }
		public decimal? pts_time { get; set; }
		public decimal? dts_time { get; set; }
		public long? dts { get; set; }
		public long? duration { get; set; }
		public decimal? duration_time { get; set; }
		public string data_hash { get; set; }
		public string data { get; set; }
		public string flags { get; set; }
		
		/// <summary>
		/// Kept as an unparsed JsonString rather than a typed list.
		/// </summary>
		public JsonString side_data_list { get; set; }
        public Dictionary<string, string> tags { get; set; }

        /// <summary>
        /// A null pts prints as "Packet #", because a null argument formats as empty.
        /// </summary>
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "Packet #{0:D}", pts);
    }
}
