/*
 * Carries the numeric code and message text of an error object in probe output.
 */
using System;

namespace Emby.Media.Model.ProbeModel {
	[Serializable]
	public class ProbeError {
		public int code { get; set; }
		public string @string { get; set; }
	}
}
