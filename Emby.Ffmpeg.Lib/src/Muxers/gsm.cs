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
	/// Registers the raw GSM muxer: extension gsm, MIME type audio/x-gsm, gsm as the default audio
	/// codec, and no video or subtitle codec.
	/// </summary>
	[Serializable]
	public sealed class gsm : MuxerBase
	{
		/// <summary>
		/// Shared and empty, because this muxer defines no options.
		/// </summary>
		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

		const string ConstKey = "gsm";
		const string ConstDescription = "raw GSM";
		static readonly string[] ConstExtensions = {
			"gsm"
		};
		const string ConstMimeType = "audio/x-gsm";
		static readonly VideoMediaTypes? ConstVideoCodec = null;
		static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.gsm;
		static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

		/// <summary>
		/// Takes no arguments. The base receives only the static constants and the empty
		/// definitions.
		/// </summary>
		public gsm() :
			base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
		{
		}
	}
}
