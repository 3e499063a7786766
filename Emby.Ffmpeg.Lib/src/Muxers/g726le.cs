/*GENERATED FILE - NO MODIFICATIONS EXPECTED*/

using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using MediaBrowser.Model.Serialization;
using System;
using Emby.Media.Model.Enums;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.Muxers
{
	/// <summary>
	/// Registers the little-endian raw G.726 muxer. It has no extensions and a null MIME type, uses
	/// adpcm_g726le as the default audio codec, and has no video or subtitle codec.
	/// </summary>
	[Serializable]
	public sealed class g726le : MuxerBase
	{
		/// <summary>
		/// Static and empty, so this muxer declares no options and one collection serves every
		/// instance.
		/// </summary>
		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

		const string ConstKey = "g726le";
		const string ConstDescription = "raw little-endian G.726 ('right-justified')";
		static readonly string[] ConstExtensions = {
		};
		const string ConstMimeType = null;
		static readonly VideoMediaTypes? ConstVideoCodec = null;
		static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.adpcm_g726le;
		static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

		/// <summary>
		/// Hands the constants to MuxerBase in the order its constructor takes them.
		/// </summary>
		public g726le() :
			base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
		{
		}
	}
}
