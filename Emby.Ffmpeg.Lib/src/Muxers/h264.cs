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
	/// Registers the raw H.264 muxer. It lists two extensions, h264 and 264, has a null MIME type,
	/// and uses h264 as the default video codec with no audio or subtitle codec.
	/// </summary>
	[Serializable]
	public sealed class h264 : MuxerBase
	{
		/// <summary>
		/// Shared empty collection, because no options are defined for this muxer.
		/// </summary>
		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

		const string ConstKey = "h264";
		const string ConstDescription = "raw H.264 video";
		static readonly string[] ConstExtensions = {
			"h264",
			"264"
		};
		const string ConstMimeType = null;
		static readonly VideoMediaTypes? ConstVideoCodec = VideoMediaTypes.h264;
		static readonly AudioMediaTypes? ConstAudioCodec = null;
		static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

		/// <summary>
		/// Takes no arguments. The base receives only the static constants above.
		/// </summary>
		public h264() :
			base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
		{
		}
	}
}
