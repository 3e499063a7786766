/*GENERATED FILE - NO MODIFICATIONS EXPECTED*/

using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using MediaBrowser.Model.Serialization;
using System.ComponentModel;
using System;
using Emby.Media.Model.Enums;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.Muxers
{
	/// <summary>
	/// Describes the framemd5 muxer. It has no extensions and a null MIME type, uses rawvideo and
	/// pcm_s16le as default codecs, and has no subtitle codec. Its two options, hash and
	/// format_version, have the same shape as in framehash.
	/// </summary>
	[Serializable]
	public sealed class framemd5 : MuxerBase
	{
		public static OptionDefCollection OptionDefinitions { get; }


		const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding;
		const string ConstKey = "framemd5";
		const string ConstDescription = "Per-frame MD5 testing";
		static readonly string[] ConstExtensions = {
		};
		const string ConstMimeType = null;
		static readonly VideoMediaTypes? ConstVideoCodec = VideoMediaTypes.rawvideo;
		static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.pcm_s16le;
		static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

		/// <summary>
		/// Builds the definitions once per type, before the first constructor call hands
		/// OptionDefinitions to MuxerBase. format_version gets default 2 within bounds 1 and 2, and
		/// hash is defined without a default.
		/// </summary>
		static framemd5()
		{
			OptionDefCollection optionDefinitions = new OptionDefCollection
			{
				new OptionDefString(nameof(hash), "set hash to use", default, AvOptionFlags.Encoding),
				new OptionDefInt(nameof(format_version), "file format version", 2, AvOptionFlags.Encoding, 1, 2),
			};
			OptionDefinitions = optionDefinitions;
		}

		public framemd5() :
			base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
		{
		}

		[Description("Set hash to use")]
		[DefaultValue(default(string))]
		public string hash
		{
			// The key is nameof(hash), so the property name and the option definition name must
			// stay the same.
			get => Options.String[nameof(hash)];
			set => Options.String[nameof(hash)] = value;
		}


		[Description("File format version")]
		[DefaultValue(2)]
		public int? format_version
		{
			// The stored value is a nullable int. The attribute default of 2 repeats the
			// definition default.
			get => Options.Int[nameof(format_version)];
			set => Options.Int[nameof(format_version)] = value;
		}

	}
}
