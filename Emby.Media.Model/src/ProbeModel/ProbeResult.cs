/*
 * Root object for one probe run's JSON output. Each array or object stays null when the output
 * lacks that section.
 */
using System;

namespace Emby.Media.Model.ProbeModel {
	[Serializable]
	public class ProbeResult {
		public string Name { get; set; }
		public int Segment { get; set; }

		// For json deserialization
		public virtual ProbeFrame[] frames { get; set; }
		public virtual ProbePacket[] packets { get; set; }
		public virtual ProbeStream[] streams { get; set; }
		public virtual ProbeChapter[] chapters { get; set; }
		public virtual ProbeFormat format { get; set; }
		public virtual ProbeError error { get; set; }

		/// <summary>
		/// ProbeFormat does not override ToString, so when Name is null and format is set, this
		/// yields the ProbeFormat type name.
		/// </summary>
		public override string ToString() => Name ?? format?.ToString() ?? base.ToString();
    }
}
