/*
 * Registers the raw PCM signed 16-bit little-endian muxer with MuxerBase, passing the sw
 * extension, pcm_s16le as the default audio codec and null for the video codec, subtitle codec and
 * MIME type.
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
public sealed class s16le:MuxerBase
{
	#region Fields

	private const string ConstKey= "s16le";
	private const string ConstDescription= "PCM signed 16-bit little-endian";
	private const string ConstMimeType= null;
	/// <summary>
	/// A single extension, whereas s16be passes an empty array.
	/// </summary>
	private static readonly string[]  ConstExtensions = ["sw" ];
	private static readonly VideoMediaTypes? ConstVideoCodec = null;
	private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.pcm_s16le;
	private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

	/// <summary>
	/// Empty static collection shared across instances; no option properties use it.
	/// </summary>
	public static OptionDefCollection OptionDefinitions { get; } = [];

	#endregion

	#region Constructors

	public s16le()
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
