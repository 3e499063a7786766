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
	/// Registers the GXF muxer. It uses the extension gxf, has no MIME type, and defaults to
	/// mpeg2video video and pcm_s16le audio, with no subtitle codec.
	/// </summary>
	[Serializable]
	public sealed class gxf : MuxerBase
	{
		/// <summary>
		/// Static and empty, so no options are declared and every instance shares this collection.
		/// </summary>
		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

		const string ConstKey = "gxf";
		const string ConstDescription = "GXF (General eXchange Format)";
		static readonly string[] ConstExtensions = {
			"gxf"
		};
		const string ConstMimeType = null;
		static readonly VideoMediaTypes? ConstVideoCodec = VideoMediaTypes.mpeg2video;
		static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.pcm_s16le;
		static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

		/// <summary>
		/// Passes the constants to MuxerBase in the fixed order its constructor expects.
		/// </summary>
		public gxf() :
			base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
		{
		}
	}
}
