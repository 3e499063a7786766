/*
 * Describes the output format keyed "mxf" to the muxer model. A static constructor builds the
 * shared option definitions and default codecs once, the instance constructor passes them to
 * MuxerBase, and typed properties read and write the per-instance Options store under the same
 * keys used in the definitions. C# runs the static constructor before the first instance is made,
 * so OptionDefinitions and the codec fields are already set when base(...) receives them.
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
	public sealed class mxf : MuxerBase
	{
		private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding;
		private const string ConstKey              = "mxf";
		private const string ConstDescription      = "MXF (Material eXchange Format)";
		private static readonly string[] ConstExtensions;
		private const string ConstMimeType         = "application/mxf";
		private static readonly VideoMediaTypes? ConstVideoCodec;
		private static readonly AudioMediaTypes? ConstAudioCodec;
		private static readonly SubtitleMediaTypes? ConstSubtitleCodec;
		public mxf() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
		{
		}

		[SuppressMessage("ReSharper", "DocumentationNeeded")]
		public static OptionDefCollection OptionDefinitions { get; }

		/// <summary>
		/// Fills the readonly statics once; the extension list reuses ConstKey, giving { "mxf" },
		/// and no default subtitle codec is set.
		/// </summary>
		static mxf()
		{
			ConstExtensions = new string[] { ConstKey };
			ConstVideoCodec = VideoMediaTypes.mpeg2video;
			ConstAudioCodec = AudioMediaTypes.pcm_s16le;
			ConstSubtitleCodec = null;
			OptionDefCollection optionDefCollection = new OptionDefCollection();
			// definitions and optionDefCollection name the same object, so entries added through
			// either land in one list, in order: signal_standard, then store_user_comments.
			OptionDefCollection definitions = optionDefCollection;
			const string key1 = "signal_standard";
			const string desc1 = "Force/set Signal Standard";
			// The default -1 lies inside the -1..7 range but matches none of the named values 1..7
			// below.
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
			// No type object is passed for this enum definition; the named values come only from
			// the collection above.
			Type objType1 = null;
			EnumValueCollection values1 = signalStandardValues;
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
		[Description("Force/set Signal Standard"), DefaultValue(-1)]
		public signal_standardEnum? signal_standard
		{
			// The key string must match the definition key exactly; a stored -1 casts to an
			// unnamed enum value, not to null.
			get => (signal_standardEnum?) Options.Int["signal_standard"];
			set => Options.Int["signal_standard"] = (int?) value;
		}
		[Description("The store_user_comments"), DefaultValue(true)]
		public bool? store_user_comments
		{
			// This variant defaults to true, stored with the text "True", unlike mxf_d10, which
			// defaults to false.
			get => Options.Bool["store_user_comments"];
			set => Options.Bool["store_user_comments"] = value;
		}
	}
}
