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
	/// Describes the FLV muxer to MuxerBase: its key, description, the extension flv, the MIME type
	/// video/x-flv, flv1 and mp3 as default video and audio codecs, and one flags option, flvflags,
	/// exposed as a typed property.
	/// </summary>
	[Serializable]
	public sealed class flv : MuxerBase
	{
		public static OptionDefCollection OptionDefinitions { get; }
		/// <summary>
		/// Each value is a distinct power of two, so values can be combined. For example,
		/// no_metadata | add_keyframe_index is 4 + 16 = 20. The names match the entries of the
		/// FlagValueCollection built in the static constructor, and none (0) has no entry there
		/// because it sets no bit.
		/// </summary>
		[Flags]
		public enum flvflagsEnum
		{
			[Description("No flag is set")]
			none = 0,
			[Description("Put AAC sequence header based on stream data")]
			aac_seq_header_detect = 1,

			[Description("Disable sequence end for FLV")]
			no_sequence_end = 2,

			[Description("Disable metadata for FLV")]
			no_metadata = 4,

			[Description("Disable duration and filesize zero value metadata for FLV")]
			no_duration_filesize = 8,

			[Description("Add keyframe index metadata")]
			add_keyframe_index = 16,

		}


		const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding;
		const string ConstKey = "flv";
		const string ConstDescription = "FLV (Flash Video)";
		static readonly string[] ConstExtensions = {
			"flv"
		};
		const string ConstMimeType = "video/x-flv";
		static readonly VideoMediaTypes? ConstVideoCodec = VideoMediaTypes.flv1;
		static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.mp3;
		static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

		/// <summary>
		/// Fills OptionDefinitions once, before the first instance is built, so the instance
		/// constructor always hands the base class a populated collection.
		/// </summary>
		static flv()
		{
			OptionDefCollection optionDefinitions = new OptionDefCollection
			{
				new OptionDefFlags(nameof(flvflags), "FLV muxer flags", default, AvOptionFlags.Encoding, new FlagValueCollection
				{
					{ "aac_seq_header_detect", "Put AAC sequence header based on stream data", AvOptionFlags.Encoding },
					{ "no_sequence_end", "disable sequence end for FLV", AvOptionFlags.Encoding },
					{ "no_metadata", "disable metadata for FLV", AvOptionFlags.Encoding },
					{ "no_duration_filesize", "disable duration and filesize zero value metadata for FLV", AvOptionFlags.Encoding },
					{ "add_keyframe_index", "Add keyframe index metadata", AvOptionFlags.Encoding },
				}),
			};
			OptionDefinitions = optionDefinitions;
		}

		public flv() :
			base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
		{
		}

		[Description("FLV muxer flags")]
		[DefaultValue(default(string))]
		public flvflagsEnum? flvflags
		{
			// The literal key "flvflags" must stay equal to nameof(flvflags), the name the option
			// definition uses. The getter parses the stored flag string into the enum, and the
			// setter writes the enum back as a flag string.
			get => FlagsConverter.ParseAsFlags<flvflagsEnum>(Options.Flags["flvflags"]);
			set => Options.Flags["flvflags"] = FlagsConverter.ToFlagsString(value);
		}

	}
}
