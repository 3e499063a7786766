/*
 * Describes the YUV4MPEG pipe muxer: it gives MuxerBase the key yuv4mpegpipe, the "y4m" extension
 * and no MIME type, with a raw video default, no audio or subtitle default, and an empty option
 * list.
 */
#nullable enable
using System;

using Emby.Ffmpeg.Model.Features;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Enums;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.Muxers {
	[Serializable]
	public sealed class yuv4mpegpipe : MuxerBase {
		const String ConstKey = @"yuv4mpegpipe";
		const String ConstDescription = @"YUV4MPEG pipe";
		const string ConstMimeType = null;
		static readonly VideoMediaTypes? ConstVideoCodec = VideoMediaTypes.rawvideo;
		static readonly AudioMediaTypes? ConstAudioCodec = null;
		static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;
		/// <summary>
		/// The extension "y4m" differs from the key, so it is listed explicitly instead of reusing
		/// ConstKey.
		/// </summary>
		static readonly String[] ConstExtensions = {@"y4m"};

		public yuv4mpegpipe() :
			base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions) { }

		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
	}
}
