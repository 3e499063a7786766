/*
 * Describes the input format keyed "concat" and exposes its three boolean options, safe,
 * auto_convert and segment_time_metadata, as nullable properties. Each property reads and writes
 * the inherited Options.Bool store under its own name. The DefaultValue attributes repeat the
 * defaults given in OptionDefinitions: true, true and false.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.Demuxers
{
	/// <summary>
	/// Metadata for Demuxer 'concat' with description 'Virtual concatenation script'.
	/// </summary>
	[Serializable]
	public sealed class concat: DemuxerBase
	{
		const AvOptionFlags ConstFlags1					=	AvOptionFlags.Decoding;
		const string ConstKey					=	"concat";
		const string ConstDescription					=	"Virtual concatenation script";
		/// <summary>
		/// An empty array, not null, is handed to the base class, so this format lists no file
		/// extensions.
		/// </summary>
		static readonly string[] ConstExtensions		=	new string[]{} ;

		/// <summary>
		/// OptionDefinitions is a static initializer, so it is already built before this
		/// constructor passes it on.
		/// </summary>
		public concat():base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
		{
		}


		/// <summary>
		/// AVOption definitions for all available options.
		/// </summary>
		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection {
			new OptionDefBool(
				"safe",
				"enable safe mode",
				true,
				"True",
				ConstFlags1
			),
			new OptionDefBool(
				"auto_convert",
				"automatically convert bitstream format",
				true,
				"True",
				ConstFlags1
			),
			new OptionDefBool(
				"segment_time_metadata",
				"output file segment start time and duration as packet metadata",
				false,
				"False",
				ConstFlags1
			)
		};

		/// <summary>
		/// Gets / Sets the safe.
		/// </summary>
		[Description("Enable safe mode")]
		[DefaultValue(true)]
		public bool? safe
		{
			// The key comes from nameof(safe) and must match the "safe" name string in
			// OptionDefinitions.
			get => Options.Bool[nameof(safe)];

			// The property type is bool?, so callers can pass null through to the store as well as
			// true or false.
			set => Options.Bool[nameof(safe)] = value;
		}

		/// <summary>
		/// Gets / Sets the auto_convert.
		/// </summary>
		[Description("Automatically convert bitstream format")]
		[DefaultValue(true)]
		public bool? auto_convert
		{
			// The key is "auto_convert", matching the second definition; its default is true.
			get => Options.Bool[nameof(auto_convert)];

			set => Options.Bool[nameof(auto_convert)] = value;
		}

		/// <summary>
		/// Gets / Sets the segment_time_metadata.
		/// </summary>
		[Description("Output file segment start time and duration as packet metadata")]
		[DefaultValue(false)]
		public bool? segment_time_metadata
		{
			// The key is "segment_time_metadata", matching the third definition; it is the only
			// one of the three whose default is false.
			get => Options.Bool[nameof(segment_time_metadata)];

			set => Options.Bool[nameof(segment_time_metadata)] = value;
		}
	}
}
