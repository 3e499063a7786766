/*
 * Describes the RealMedia muxer as a set of constants passed unchanged to MuxerBase, with rv10 as
 * the default video codec, ralf as the default audio codec and no options of its own.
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
public sealed class rm:MuxerBase
{
	#region Fields

	private const string ConstKey= "rm";
	private const string ConstDescription= "RealMedia";
	private const string ConstMimeType= "application/vnd.rn-realmedia";
	/// <summary>
	/// Two extensions, rm and ra, handed to the base in this order.
	/// </summary>
	private static readonly string[]  ConstExtensions = ["rm", "ra" ];
	private static readonly VideoMediaTypes? ConstVideoCodec = VideoMediaTypes.rv10;
	private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.ralf;
	private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

	/// <summary>
	/// Static and empty, so every instance shares this one collection.
	/// </summary>
	public static OptionDefCollection OptionDefinitions { get; } = [];

	#endregion

	#region Constructors

	public rm()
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
