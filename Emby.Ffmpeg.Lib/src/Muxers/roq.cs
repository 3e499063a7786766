/*
 * Defines the RoQ muxer purely through constants that its constructor forwards to MuxerBase: one
 * extension, roq video paired with roq_dpcm audio, and no MIME type or subtitle codec.
 */
#pragma warning disable CS1591

namespace Emby.Ffmpeg.Lib.Muxers;

using System;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Media.Model.Enums;
using MediaFlags = Emby.Ffmpeg.Model.Enums.AvOptionFlags;

[Serializable]
public sealed class roq:MuxerBase
{
	#region Fields

	private const string ConstKey= "roq";
	private const string ConstDescription= "raw id RoQ";
	private const string ConstMimeType= null;
	private static readonly string[]  ConstExtensions = ["roq" ];
	private static readonly VideoMediaTypes? ConstVideoCodec = VideoMediaTypes.roq;
	private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.roq_dpcm;
	private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

	/// <summary>
	/// Shared static collection left empty; no property in this class reads from or writes to it.
	/// </summary>
	public static OptionDefCollection OptionDefinitions { get; } = [];

	#endregion

	#region Constructors

	/// <summary>
	/// Does no work besides forwarding the constants positionally.
	/// </summary>
	public roq()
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
}
