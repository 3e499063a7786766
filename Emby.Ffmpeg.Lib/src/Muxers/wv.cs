/*
 * Describes the raw WavPack muxer: it gives MuxerBase the key wv, the "wv" extension and the MIME
 * type audio/x-wavpack, with a WavPack audio default, no video or subtitle default, and an empty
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
	public sealed class wv : MuxerBase {
		const String ConstKey = @"wv";
		const String ConstDescription = @"raw WavPack";
		const string ConstMimeType = @"audio/x-wavpack";
		static readonly VideoMediaTypes? ConstVideoCodec = null;
		/// <summary>
		/// Audio is the only default set, and video and subtitle stay null, matching the audio-only
		/// nature of the format.
		/// </summary>
		static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.wavpack;
		static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;
		static readonly String[] ConstExtensions = {@"wv"};

		public wv() :
			base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions) { }

		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
	}
}
