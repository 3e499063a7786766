/*
 * Declares the RSO muxer as audio-only: adpcm_ima_oki is the default audio codec, the video and
 * subtitle codecs are null, and all of it goes to MuxerBase with the rso extension.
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
public sealed class rso:MuxerBase
{
	#region Fields

	private const string ConstKey= "rso";
	private const string ConstDescription= "Lego Mindstorms RSO";
	private const string ConstMimeType= null;
	private static readonly string[]  ConstExtensions = ["rso" ];
	/// <summary>
	/// Null, so the base receives no video codec for this format.
	/// </summary>
	private static readonly VideoMediaTypes? ConstVideoCodec = null;
	private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.adpcm_ima_oki;
	private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

	/// <summary>
	/// Empty and static, shared by all instances; the class exposes no option properties.
	/// </summary>
	public static OptionDefCollection OptionDefinitions { get; } = [];

	#endregion

	#region Constructors

	public rso()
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
