/*
 * Mirrors one chapter object of ffprobe JSON output: start and end count time_base units, while
 * start_time and end_time hold the same points in seconds.
 */
using System;
using System.Collections.Generic;

namespace Emby.Media.Model.ProbeModel {
	[Serializable]
	public class ProbeChapter {
		public long id { get; set; }
		public string time_base { get; set; }

		public long start { get; set; }
		public decimal? start_time { get; set; }

		public long end { get; set; }
		public decimal? end_time { get; set; }

		public Dictionary<string, string> tags { get; set; }
	}
}
