/*
 * Describes the RTP output muxer: constants for the key, the default codecs (h263 video, pcm_u8
 * audio) and an empty extension list go to MuxerBase along with a static table of option
 * definitions. Typed properties then read and write those options through the inherited Options
 * member, using the same string keys as the definitions, so a key renamed in one place must be
 * renamed in the other. The rtpflags option is held as a flag string and converted to and from
 * rtpflagsEnum by FlagsConverter.
 */
#pragma warning disable CS1591

namespace Emby.Ffmpeg.Lib.Muxers;

using System;
using System.ComponentModel;
using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Media.Model.Enums;
using MediaFlags = Emby.Ffmpeg.Model.Enums.AvOptionFlags;

[Serializable]
public sealed class rtp:MuxerBase
{
	#region Fields

	private const MediaFlags ConstFlags1 = MediaFlags.Encoding;
	private const string ConstKey= "rtp";
	private const string ConstDescription= "RTP output";
	private static readonly string[]  ConstExtensions = [ ];
	private const string ConstMimeType= null;
	private static readonly VideoMediaTypes? ConstVideoCodec = VideoMediaTypes.h263;
	private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.pcm_u8;
	private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

	/// <summary>
	/// The DefaultValue attributes on the properties below repeat these defaults. payload_type and
	/// seq default to -1, the bottom of their ranges (-1..127 and -1..65535); ssrc defaults to 0
	/// across the full Int32 range; cname defaults to null.
	/// </summary>
	public static OptionDefCollection OptionDefinitions { get; } =
		[
		new OptionDefFlags("rtpflags", "RTP muxer flags", null, MediaFlags.Encoding,new FlagValueCollection
			{
				{ "latm", "Use MP4A-LATM packetization instead of MPEG4-GENERIC for AAC", MediaFlags.Encoding },
				{ "rfc2190", "Use RFC 2190 packetization instead of RFC 4629 for H.263", MediaFlags.Encoding },
				{ "skip_rtcp", "Don't send RTCP sender reports", MediaFlags.Encoding },
				{ "h264_mode0", "Use mode 0 for H.264 in RTP", MediaFlags.Encoding },
				{ "send_bye", "Send RTCP BYE packets when finishing", MediaFlags.Encoding },

			}),
		new OptionDefInt("payload_type", "Specify RTP payload type", -1, MediaFlags.Encoding, -1, 127),
		new OptionDefInt("ssrc", "Stream identifier", 0, MediaFlags.Encoding, Int32.MinValue, Int32.MaxValue),
		new OptionDefString("cname", "CNAME to include in RTCP SR packets", null, MediaFlags.Encoding ),
		new OptionDefInt("seq", "Starting sequence number", -1, MediaFlags.Encoding, -1, 65535)
		];

	#endregion

	#region Constructors

	public rtp()
		: base(
			ConstKey,
			ConstDescription,
			ConstExtensions,
			ConstMimeType,
			ConstVideoCodec,
			ConstAudioCodec,
			ConstSubtitleCodec,
			OptionDefinitions
		)
	{
	}

	#endregion

	#region Parameters

		[Description("RTP muxer flags")]
		[DefaultValue(null)]
		public rtpflagsEnum? rtpflags
		{
			// A read parses the stored flag string into the enum, and a write converts the enum
			// back, so the value passes through FlagsConverter both ways.
			get => FlagsConverter.ParseAsFlags<rtpflagsEnum>(Options.Flags["rtpflags"]);
			set => Options.Flags["rtpflags"] = FlagsConverter.ToFlagsString<rtpflagsEnum>(value);
		}

		[Description("Specify RTP payload type")]
		[DefaultValue(-1)]
		public int? payload_type
		{
			get => Options.Int["payload_type"];
			set => Options.Int["payload_type"] = value;
		}

		[Description("Stream identifier")]
		[DefaultValue(0)]
		public int? ssrc
		{
			get => Options.Int["ssrc"];
			set => Options.Int["ssrc"] = value;
		}

		[Description("CNAME to include in RTCP SR packets")]
		public string cname
		{
			get => Options.String["cname"];
			set => Options.String["cname"] = value;
		}

		[Description("Starting sequence number")]
		[DefaultValue(-1)]
		public int? seq
		{
			get => Options.Int["seq"];
			set => Options.Int["seq"] = value;
		}


	#endregion


	#region EnumTypes

	   /// <summary>
	   /// Values are powers of two so they combine bitwise, e.g. latm | skip_rtcp = 1 + 4 = 5;
	   /// member names match the value names in the rtpflags definition above.
	   /// </summary>
	   [Flags]
		public enum rtpflagsEnum
		{
			[Description("No flag is set")]
			none = 0,
			[Description("Use MP4A-LATM packetization instead of MPEG4-GENERIC for AAC")]
			latm = 1,
			[Description("Use RFC 2190 packetization instead of RFC 4629 for H.263")]
			rfc2190 = 2,
			[Description("Don't send RTCP sender reports")]
			skip_rtcp = 4,
			[Description("Use mode 0 for H.264 in RTP")]
			h264_mode0 = 8,
			[Description("Send RTCP BYE packets when finishing")]
			send_bye = 16,


		}


	#endregion
}
