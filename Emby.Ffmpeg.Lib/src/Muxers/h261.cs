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
	/// Registers the raw H.261 muxer: extension h261, MIME type video/x-h261, h261 as the default
	/// video codec, and no audio or subtitle codec.
	/// </summary>
	[Serializable]
	public sealed class h261 : MuxerBase
	{
		/// <summary>
		/// One empty collection shared by all instances, because this muxer has no options.
		/// </summary>
		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

		const string ConstKey = "h261";
		const string ConstDescription = "raw H.261";
		static readonly string[] ConstExtensions = {
			"h261"
		};
		const string ConstMimeType = "video/x-h261";
		static readonly VideoMediaTypes? ConstVideoCodec = VideoMediaTypes.h261;
		static readonly AudioMediaTypes? ConstAudioCodec = null;
		static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

		/// <summary>
		/// Takes no arguments. All values handed to the base are the constants above.
		/// </summary>
		public h261() :
			base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
		{
		}
	}
}
