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
	/// Registers the framecrc muxer with MuxerBase. It has no file extensions and a null MIME type,
	/// uses rawvideo and pcm_s16le as default video and audio codecs, and has no subtitle codec.
	/// </summary>
	[Serializable]
	public sealed class framecrc : MuxerBase
	{
		/// <summary>
		/// Static and empty, so every instance shares this one collection and the muxer declares no
		/// options.
		/// </summary>
		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

		const string ConstKey = "framecrc";
		const string ConstDescription = "framecrc testing";
		static readonly string[] ConstExtensions = {
		};
		const string ConstMimeType = null;
		static readonly VideoMediaTypes? ConstVideoCodec = VideoMediaTypes.rawvideo;
		static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.pcm_s16le;
		static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

		/// <summary>
		/// Passes the constants in the order the base constructor takes them.
		/// </summary>
		public framecrc() :
			base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
		{
		}
	}
}
