/*
 * Describes the D-10 mapping variant of mxf under the key "mxf_d10", built the same way as the
 * plain mxf format. A static constructor fills the codecs and option definitions, the instance
 * constructor hands them to MuxerBase, and properties map onto Options by key. It adds a
 * d10_channelcount integer option and defaults store_user_comments to false.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.Muxers
{
	[Serializable]
	public sealed class mxf_d10 : MuxerBase
	{
		private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding;
		private const string ConstKey              = "mxf_d10";
		private const string ConstDescription      = "MXF (Material eXchange Format) D-10 Mapping";
		private static readonly string[] ConstExtensions;
		private const string ConstMimeType         = "application/mxf";
		private static readonly VideoMediaTypes? ConstVideoCodec;
		private static readonly AudioMediaTypes? ConstAudioCodec;
		private static readonly SubtitleMediaTypes? ConstSubtitleCodec;
		public mxf_d10() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
		{
		}

		[SuppressMessage("ReSharper", "DocumentationNeeded")]
		public static OptionDefCollection OptionDefinitions { get; }

		/// <summary>
		/// This runs before any mxf_d10 is created, so the values passed to base(...) are never
		/// unset statics.
		/// </summary>
		static mxf_d10()
		{
			// An empty array: this variant lists no file extensions of its own.
			ConstExtensions = new string[0];
			ConstVideoCodec = VideoMediaTypes.mpeg2video;
			ConstAudioCodec = AudioMediaTypes.pcm_s16le;
			ConstSubtitleCodec = null;
			OptionDefCollection optionDefCollection = new OptionDefCollection();
			// Channel count defaults to -1 and is bounded -1..8; it is added first, so the
			// collection order is d10_channelcount, signal_standard, store_user_comments.
			optionDefCollection.Add(new OptionDefInt("d10_channelcount", "Force/set channelcount in generic sound essence descriptor", -1, AvOptionFlags.Encoding, -1, 8));
			// A second reference to the same collection, not a copy; the enum definition below is
			// appended to it.
			OptionDefCollection definitions = optionDefCollection;
			const string key1 = "signal_standard";
			const string desc1 = "Force/set Signal Standard";
			int? defaultValue1 = -1;
			const AvOptionFlags flags1 = AvOptionFlags.Encoding;
			int? minimum1 = -1;
			// The range -1..7 covers both the default -1 and the seven named standards.
			int? maximum1 = 7;
			var signalStandardValues = new EnumValueCollection
			{
				{ 1, "bt601", "ITU-R BT.601 and BT.656, also SMPTE 125M (525 and 625 line interlaced)", AvOptionFlags.Encoding },
				{ 2, "bt1358", "ITU-R BT.1358 and ITU-R BT.799-3, also SMPTE 293M (525 and 625 line progressive)", flags1 },
				{ 3, "smpte347m", "SMPTE 347M (540 Mbps mappings)", flags1 },
				{ 4, "smpte274m", "SMPTE 274M (1125 line)", flags1 },
				{ 5, "smpte296m", "SMPTE 296M (750 line progressive)", flags1 },
				{ 6, "smpte349m", "SMPTE 349M (1485 Mbps mappings)", flags1 },
				{ 7, "smpte428", "SMPTE 428-1 DCDM", flags1 }
			};
			Type objType1 = null;
			EnumValueCollection values1 = signalStandardValues;
			definitions.Add(new OptionDefEnum(key1, desc1, defaultValue1, flags1, minimum1, maximum1, objType1, values1));
			// Defaults to false, stored with the text "False"; the mxf and mxf_opatom definitions
			// default to true.
			optionDefCollection.Add(new OptionDefBool("store_user_comments", "", false, "False", AvOptionFlags.Encoding));
			OptionDefinitions = optionDefCollection;
		}
		[SuppressMessage("ReSharper", "DocumentationNeeded")]
		public enum signal_standardEnum
		{
			[Description("ITU-R BT.601 and BT.656, also SMPTE 125M (525 and 625 line interlaced)")]
			bt601 = 1,
			[Description("ITU-R BT.1358 and ITU-R BT.799-3, also SMPTE 293M (525 and 625 line progressive)")]
			bt1358 = 2,
			[Description("SMPTE 347M (540 Mbps mappings)")]
			smpte347m = 3,
			[Description("SMPTE 274M (1125 line)")]
			smpte274m = 4,
			[Description("SMPTE 296M (750 line progressive)")]
			smpte296m = 5,
			[Description("SMPTE 349M (1485 Mbps mappings)")]
			smpte349m = 6,
			[Description("SMPTE 428-1 DCDM")]
			smpte428 = 7
		}
		[Description("Force/set channelcount in generic sound essence descriptor"), DefaultValue(-1)]
		public int? d10_channelcount
		{
			// Returns whatever Options.Int holds for the key; the -1..8 bounds live in the
			// definition, not in this setter.
			get => Options.Int["d10_channelcount"];
			set => Options.Int["d10_channelcount"] = value;
		}
		[Description("Force/set Signal Standard"), DefaultValue(-1)]
		public signal_standardEnum? signal_standard
		{
			// Casting a stored -1 yields an unnamed enum value rather than null; only a null value
			// passes through as null.
			get => (signal_standardEnum?) Options.Int["signal_standard"];
			set => Options.Int["signal_standard"] = (int?) value;
		}
		[Description("The store_user_comments"), DefaultValue(false)]
		public bool? store_user_comments
		{
			get => Options.Bool["store_user_comments"];
			set => Options.Bool["store_user_comments"] = value;
		}
	}
}
