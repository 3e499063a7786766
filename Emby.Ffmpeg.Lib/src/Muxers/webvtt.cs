/*
 * Describes the WebVTT subtitle muxer: it gives MuxerBase the key webvtt, the "vtt" extension, the
 * MIME type text/vtt and a WebVTT subtitle default, with no video or audio default and an empty
 * option list.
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
	public sealed class webvtt : MuxerBase {
		const String ConstKey = @"webvtt";
		const String ConstDescription = @"WebVTT subtitle";
		const string ConstMimeType = @"text/vtt";
		static readonly VideoMediaTypes? ConstVideoCodec = null;
		static readonly AudioMediaTypes? ConstAudioCodec = null;
		static readonly SubtitleMediaTypes? ConstSubtitleCodec = SubtitleMediaTypes.webvtt;
		/// <summary>
		/// The extension "vtt" differs from the key "webvtt", so the key cannot stand in for it as
		/// it does in the webp muxer.
		/// </summary>
		static readonly String[] ConstExtensions = {@"vtt"};

		public webvtt() :
			base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions) { }

		/// <summary>
		/// This muxer declares no options, yet the empty collection is still passed to the base
		/// constructor.
		/// </summary>
		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
	}
}
