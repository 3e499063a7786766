/*
 * Describes the Windows Television muxer: it gives MuxerBase the key wtv, the matching "wtv"
 * extension and no MIME type, with an MPEG-2 video and MP2 audio default, no subtitle default, and
 * an empty option list.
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
	public sealed class wtv : MuxerBase {
		const String ConstKey = @"wtv";
		const String ConstDescription = @"Windows Television (WTV)";
		const string ConstMimeType = null;
		/// <summary>
		/// Video and audio defaults are both set here, unlike the single-stream muxers nearby, and
		/// subtitles stay null.
		/// </summary>
		static readonly VideoMediaTypes? ConstVideoCodec = VideoMediaTypes.mpeg2video;
		static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.mp2;
		static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;
		static readonly String[] ConstExtensions = {@"wtv"};

		public wtv() :
			base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions) { }

		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
	}
}
