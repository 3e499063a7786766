/*
 * Mirrors the container-level format object of ffprobe JSON output. Nullable members stay null
 * when the output omits them, and tags keeps container metadata as plain string pairs.
 */
using System;
using System.Collections.Generic;

namespace Emby.Media.Model.ProbeModel {
	[Serializable]
	public class ProbeFormat {
		public string filename { get; set; }
		public int nb_streams { get; set; }
		public int nb_programs { get; set; }
		public string format_name { get; set; }
		public string format_long_name { get; set; }
		public decimal? start_time { get; set; }
		public decimal? duration { get; set; }
		public long? size { get; set; }
		public int? bit_rate { get; set; }
		public int? probe_score { get; set; }
		public Dictionary<string, string> tags { get; set; }
	}
}
