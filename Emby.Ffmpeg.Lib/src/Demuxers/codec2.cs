/*
 * Describes the input format keyed "codec2" for ".c2" files and exposes its one integer option,
 * frames_per_packet, as a typed property. The constructor passes the key, description, extensions
 * and the static option list to the base class. The property reads and writes the inherited
 * Options store, using its own name as the key.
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
	/// Metadata for Demuxer 'codec2' with description 'codec2 .c2 demuxer'.
	/// </summary>
	[Serializable]
	public sealed class codec2: DemuxerBase
	{
		/// <summary>
		/// Every option defined below carries only this decoding flag.
		/// </summary>
		const AvOptionFlags ConstFlags1					=	AvOptionFlags.Decoding;
		const string ConstKey					=	"codec2";
		const string ConstDescription					=	"codec2 .c2 demuxer";
		static readonly string[] ConstExtensions		=	new string[]{"c2"} ;

		public codec2():base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
		{
		}


		/// <summary>
		/// AVOption definitions for all available options.
		/// </summary>
		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection {
			new OptionDefInt(
				"frames_per_packet",
				"Number of frames to read at a time. Higher = faster decoding, lower granularity",
				1,
				ConstFlags1,
				1,
				int.MaxValue
			)
		};

		/// <summary>
		/// Gets / Sets the frames_per_packet.
		/// </summary>
		[Description("Number of frames to read at a time. Higher = faster decoding, lower granularity")]
		[DefaultValue(1)]
		public int? frames_per_packet
		{
			// nameof yields "frames_per_packet", which must stay equal to the name string in
			// OptionDefinitions; renaming only the property would make the two disagree.
			get => Options.Int[nameof(frames_per_packet)];

			// The definition allows values from 1 to int.MaxValue, with a default of 1.
			set => Options.Int[nameof(frames_per_packet)] = value;
		}
	}
}
