/*
 * Describes the WebP muxer: it passes a fixed key, description, extension list and default video
 * codec to MuxerBase, with no MIME type, audio or subtitle default, and declares one integer
 * encoding option, loop.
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
	public sealed class webp : MuxerBase {
		const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding;
		const String ConstKey = @"webp";
		const String ConstDescription = @"WebP";
		const string ConstMimeType = null;
		static readonly VideoMediaTypes? ConstVideoCodec = VideoMediaTypes.webp;
		static readonly AudioMediaTypes? ConstAudioCodec = null;
		static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;
		static readonly String[] ConstExtensions = {ConstKey};

		public webp() :
			base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions) { }

		/// <summary>
		/// The static initializer runs before any instance constructor, so the base call in the
		/// constructor always receives this filled collection.
		/// </summary>
		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection {
			new OptionDefInt(@"loop", @"Number of times to loop the output: 0 - infinite loop", 1, ConstFlags1, 0, 65535)
		};

		[System.ComponentModel.Description(@"Number of times to loop the output: 0 - infinite loop")]
		[System.ComponentModel.DefaultValue(1)]
		public Int32? loop { get => Options.Int[@"loop"]; set => Options.Int[@"loop"] = value; }
	}
}
