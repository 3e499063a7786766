/*
 * Registers the raw PCM signed 16-bit big-endian muxer with MuxerBase as audio-only, with
 * pcm_s16be as the default audio codec and no MIME type, extensions or options.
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
public sealed class s16be:MuxerBase
{
	#region Fields

	private const string ConstKey= "s16be";
	private const string ConstDescription= "PCM signed 16-bit big-endian";
	private const string ConstMimeType= null;
	/// <summary>
	/// An empty array rather than null, so the base receives a list with no extensions.
	/// </summary>
	private static readonly string[]  ConstExtensions = [ ];
	private static readonly VideoMediaTypes? ConstVideoCodec = null;
	private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.pcm_s16be;
	private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

	/// <summary>
	/// Static empty collection shared by all instances.
	/// </summary>
	public static OptionDefCollection OptionDefinitions { get; } = [];

	#endregion

	#region Constructors

	/// <summary>
	/// Forwards the constants positionally and does nothing else on construction.
	/// </summary>
	public s16be()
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
