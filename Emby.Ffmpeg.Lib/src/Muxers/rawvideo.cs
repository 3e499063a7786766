/*
 * Registers the rawvideo muxer by handing a fixed key, description, extensions, MIME type and
 * default codecs to MuxerBase through its constructor, and declares no muxer options of its own.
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
public sealed class rawvideo:MuxerBase
{
	#region Fields

	private const string ConstKey= "rawvideo";
	private const string ConstDescription= "raw video";
	private const string ConstMimeType= null;
	private static readonly string[]  ConstExtensions = ["yuv", "rgb" ];
	private static readonly VideoMediaTypes? ConstVideoCodec = VideoMediaTypes.rawvideo;
	private static readonly AudioMediaTypes? ConstAudioCodec = null;
	private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

	/// <summary>
	/// Static, so every instance passes this same empty collection to the base constructor.
	/// </summary>
	public static OptionDefCollection OptionDefinitions { get; } = [];

	#endregion

	#region Constructors

	/// <summary>
	/// Only forwards the constants in a fixed positional order; the MIME type, audio codec and
	/// subtitle codec go in as null.
	/// </summary>
	public rawvideo()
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
