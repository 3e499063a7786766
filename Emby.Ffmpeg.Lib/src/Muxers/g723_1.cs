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
	/// Registers the raw G.723.1 muxer. It lists two extensions, tco and rco, uses the MIME type
	/// audio/g723 and g723_1 as the default audio codec, and has no video or subtitle codec.
	/// </summary>
	[Serializable]
	public sealed class g723_1 : MuxerBase
	{
		/// <summary>
		/// Empty and static, so this muxer declares no options and all instances share the
		/// collection.
		/// </summary>
		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

		const string ConstKey = "g723_1";
		const string ConstDescription = "raw G.723.1";
		static readonly string[] ConstExtensions = {
			"tco",
			"rco"
		};
		const string ConstMimeType = "audio/g723";
		static readonly VideoMediaTypes? ConstVideoCodec = null;
		static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.g723_1;
		static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

		/// <summary>
		/// Hands the constants to MuxerBase in the fixed order its constructor expects.
		/// </summary>
		public g723_1() :
			base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
		{
		}
	}
}
