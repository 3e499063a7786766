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
	/// Registers the raw G.722 muxer: extension g722, MIME type audio/G722, adpcm_g722 as the
	/// default audio codec, and no video or subtitle codec.
	/// </summary>
	[Serializable]
	public sealed class g722 : MuxerBase
	{
		/// <summary>
		/// A shared, empty collection, because this muxer defines no options of its own.
		/// </summary>
		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

		const string ConstKey = "g722";
		const string ConstDescription = "raw G.722";
		static readonly string[] ConstExtensions = {
			"g722"
		};
		const string ConstMimeType = "audio/G722";
		static readonly VideoMediaTypes? ConstVideoCodec = null;
		static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.adpcm_g722;
		static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

		/// <summary>
		/// Takes no arguments. Every setting passed to the base comes from the static constants
		/// above.
		/// </summary>
		public g722() :
			base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
		{
		}
	}
}
