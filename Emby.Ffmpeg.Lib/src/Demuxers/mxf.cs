/*
 * Registers the mxf demuxer for MXF input. Its key, description, empty extension list and single
 * eia608_extract option definition go to the DemuxerBase constructor, and one property reads and
 * writes that option by name.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Types;
using static Emby.Ffmpeg.Model.Enums.AvOptionFlags;

namespace Emby.Ffmpeg.Lib.Demuxers
{
	[Serializable]
	public sealed class mxf : DemuxerBase
	{
		private const string ConstKey = "mxf";
		private const string ConstDescription = "MXF (Material eXchange Format)";

		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection(
			new OptionDefBool("eia608_extract", "extract eia 608 captions from s436m track", false, decodingArguments: ExportDecoding));
		[Description("Extract eia 608 captions from s436m track")]
		[DefaultValue(false)]
		public bool? eia608_extract { get => Options.Bool["eia608_extract"]; set => Options.Bool["eia608_extract"] = value; }

		private static readonly string[] ConstExtensions = new string[] { };

		public mxf() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions) { }
	}
}
