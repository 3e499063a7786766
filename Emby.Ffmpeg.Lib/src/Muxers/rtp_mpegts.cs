/*
 * Describes the RTP/mpegts output muxer, passing h263 and mp2 as the default codecs, no extensions
 * and two string options to MuxerBase. Each option is exposed as a string property that reads and
 * writes the inherited Options.String store under the same key as its definition, whose default is
 * null.
 */
#pragma warning disable CS1591

namespace Emby.Ffmpeg.Lib.Muxers;

using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Media.Model.Enums;
using MediaFlags = Emby.Ffmpeg.Model.Enums.AvOptionFlags;

[Serializable]
public sealed class rtp_mpegts:MuxerBase
{
	#region Fields

	private const MediaFlags ConstFlags1 = MediaFlags.Encoding;
	private const string ConstKey= "rtp_mpegts";
	private const string ConstDescription= "RTP/mpegts output format";
	private static readonly string[]  ConstExtensions = [ ];
	private const string ConstMimeType= null;
	private static readonly VideoMediaTypes? ConstVideoCodec = VideoMediaTypes.h263;
	private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.mp2;
	private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

	/// <summary>
	/// Both options are free-form strings holding option lists for the MPEG-TS and RTP muxers; this
	/// class stores them as given, without parsing.
	/// </summary>
	public static OptionDefCollection OptionDefinitions { get; } =
		[
		new OptionDefString("mpegts_muxer_options", "set list of options for the MPEG-TS muxer", null, MediaFlags.Encoding ),
		new OptionDefString("rtp_muxer_options", "set list of options for the RTP muxer", null, MediaFlags.Encoding )
		];

	#endregion

	#region Constructors

	public rtp_mpegts()
		: base(
			ConstKey,
			ConstDescription,
			ConstExtensions,
			ConstMimeType,
			ConstVideoCodec,
			ConstAudioCodec,
			ConstSubtitleCodec,
			OptionDefinitions
		)
	{
	}

	#endregion

	#region Parameters

		[Description("Set list of options for the MPEG-TS muxer")]
		public string mpegts_muxer_options
		{
			// The key matches the definition name above, and the two must change together.
			get => Options.String["mpegts_muxer_options"];
			set => Options.String["mpegts_muxer_options"] = value;
		}


		[Description("Set list of options for the RTP muxer")]
		public string rtp_muxer_options
		{
			get => Options.String["rtp_muxer_options"];
			set => Options.String["rtp_muxer_options"] = value;
		}


	#endregion
}
