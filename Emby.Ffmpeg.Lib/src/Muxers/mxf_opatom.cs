/*
 * Describes the Operational Pattern Atom variant of mxf under the key "mxf_opatom". It uses the
 * extension "mxf", dvvideo as the default video codec instead of mpeg2video, and pcm_s16le for
 * audio. The static constructor builds the option list once, and the instance constructor passes
 * it with the other statics to MuxerBase. Each property then reads or writes Options under its
 * definition key, and a rational mxf_audio_edit_rate option is added alongside signal_standard and
 * store_user_comments.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.Muxers
{
	[Serializable]
	public sealed class mxf_opatom : MuxerBase
	{
		private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding;
		private const string ConstKey              = "mxf_opatom";
		private const string ConstDescription      = "MXF (Material eXchange Format) Operational Pattern Atom";
		private static readonly string[] ConstExtensions;
		private const string ConstMimeType         = "application/mxf";
		private static readonly VideoMediaTypes? ConstVideoCodec;
		private static readonly AudioMediaTypes? ConstAudioCodec;
		private static readonly SubtitleMediaTypes? ConstSubtitleCodec;
		public mxf_opatom() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
		{
		}

		[SuppressMessage("ReSharper", "DocumentationNeeded")]
		public static OptionDefCollection OptionDefinitions { get; }

		/// <summary>
		/// C# runs this before the first mxf_opatom is constructed, so the base call sees filled
		/// statics.
		/// </summary>
		static mxf_opatom()
		{
			// The extension is the literal "mxf" rather than ConstKey, which here is "mxf_opatom".
			ConstExtensions = new string[] { "mxf" };
			ConstVideoCodec = VideoMediaTypes.dvvideo;
			ConstAudioCodec = AudioMediaTypes.pcm_s16le;
			ConstSubtitleCodec = null;
			OptionDefCollection optionDefCollection = new OptionDefCollection();
			// The edit rate defaults to 25, with bounds 0..2147483647 (int.MaxValue); it is added
			// first, so the order is mxf_audio_edit_rate, signal_standard, store_user_comments.
			optionDefCollection.Add(new OptionDefRational("mxf_audio_edit_rate", "Audio edit rate for timecode", 25, AvOptionFlags.Encoding, 0, 2147483647));
			// The same collection under another name; the next Add appends to it.
			OptionDefCollection definitions = optionDefCollection;
			const string key1 = "signal_standard";
			const string desc1 = "Force/set Signal Standard";
			int? defaultValue1 = -1;
			const AvOptionFlags flags1 = AvOptionFlags.Encoding;
			int? minimum1 = -1;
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
			// The bounds -1..7 admit the -1 default, which has no entry among the named values.
			definitions.Add(new OptionDefEnum(key1, desc1, defaultValue1, flags1, minimum1, maximum1, objType1, values1));
			optionDefCollection.Add(new OptionDefBool("store_user_comments", "", true, "True", AvOptionFlags.Encoding));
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
		[Description("Audio edit rate for timecode"), DefaultValue(25)]
		public Rational? mxf_audio_edit_rate
		{
			// Returns a nullable Rational from Options.Rational; the bounds from the definition
			// are not checked in this setter.
			get => Options.Rational["mxf_audio_edit_rate"];
			set => Options.Rational["mxf_audio_edit_rate"] = value;
		}
		[Description("Force/set Signal Standard"), DefaultValue(-1)]
		public signal_standardEnum? signal_standard
		{
			get => (signal_standardEnum?) Options.Int["signal_standard"];
			// A stored -1 casts to an unnamed enum value, not to null.
			set => Options.Int["signal_standard"] = (int?) value;
		}
		[Description("The store_user_comments"), DefaultValue(true)]
		public bool? store_user_comments
		{
			get => Options.Bool["store_user_comments"];
			set => Options.Bool["store_user_comments"] = value;
		}
	}
}
