/*
 * Describes the Westwood Studios audio muxer: it gives MuxerBase the key wsaud, the "aud"
 * extension and no MIME type, with an audio default but no video or subtitle default, and an empty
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
	public sealed class wsaud : MuxerBase {
		const String ConstKey = @"wsaud";
		const String ConstDescription = @"Westwood Studios audio";
		const string ConstMimeType = null;
		static readonly VideoMediaTypes? ConstVideoCodec = null;
		/// <summary>
		/// The audio default is set to the Unknown member instead of null, so this is the one
		/// default the muxer fills in, while video and subtitle stay null.
		/// </summary>
		static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.Unknown;
		static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;
		static readonly String[] ConstExtensions = {@"aud"};

		public wsaud() :
			base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions) { }

		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
	}
}
