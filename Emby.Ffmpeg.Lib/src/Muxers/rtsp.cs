/*
 * Describes the RTSP output muxer: h263 and mp2 as default codecs and no extensions go to
 * MuxerBase together with six option definitions. Typed properties read and write those options
 * through the inherited Options member by key. The two flag options, rtpflags and rtsp_transport,
 * are converted between flag strings and nested enums by FlagsConverter. The rtpflags definition
 * and its enum repeat those of the rtp muxer but are separate nested types, so a value of one enum
 * is not a value of the other.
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
public sealed class rtsp:MuxerBase
{
	#region Fields

	private const MediaFlags ConstFlags1 = MediaFlags.Encoding;
	private const MediaFlags ConstFlags2 = MediaFlags.Encoding | MediaFlags.Decoding;
	private const string ConstKey= "rtsp";
	private const string ConstDescription= "RTSP output";
	private static readonly string[]  ConstExtensions = [ ];
	private const string ConstMimeType= null;
	private static readonly VideoMediaTypes? ConstVideoCodec = VideoMediaTypes.h263;
	private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.mp2;
	private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

	/// <summary>
	/// Every option except rtpflags and pkt_size is marked for both encoding and decoding. Ports
	/// are bounded to 0..65535 with defaults 5000 and 65000; buffer_size uses -1 as both its
	/// default and its lowest value; pkt_size defaults to 1472 within -1..Int32.MaxValue.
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
		new OptionDefFlags("rtsp_transport", "set RTSP transport protocols", null, MediaFlags.Encoding | MediaFlags.Decoding,new FlagValueCollection
			{
				{ "udp", "UDP", MediaFlags.Encoding | MediaFlags.Decoding },
				{ "tcp", "TCP", MediaFlags.Encoding | MediaFlags.Decoding },

			}),
		new OptionDefInt("min_port", "set minimum local UDP port", 5000, MediaFlags.Encoding | MediaFlags.Decoding, 0, 65535),
		new OptionDefInt("max_port", "set maximum local UDP port", 65000, MediaFlags.Encoding | MediaFlags.Decoding, 0, 65535),
		new OptionDefInt("buffer_size", "Underlying protocol send/receive buffer size", -1, MediaFlags.Encoding | MediaFlags.Decoding, -1, int.MaxValue),
		new OptionDefInt("pkt_size", "Underlying protocol send packet size", 1472, MediaFlags.Encoding, -1, int.MaxValue)
		];

	#endregion

	#region Constructors

	public rtsp()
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
			get => FlagsConverter.ParseAsFlags<rtpflagsEnum>(Options.Flags["rtpflags"]);
			set => Options.Flags["rtpflags"] = FlagsConverter.ToFlagsString<rtpflagsEnum>(value);
		}

		[Description("Set RTSP transport protocols")]
		[DefaultValue(null)]
		public rtsp_transportEnum? rtsp_transport
		{
			// Reads the stored flag string as rtsp_transportEnum and writes an assigned enum back
			// as a flag string through FlagsConverter.
			get => FlagsConverter.ParseAsFlags<rtsp_transportEnum>(Options.Flags["rtsp_transport"]);
			set => Options.Flags["rtsp_transport"] = FlagsConverter.ToFlagsString<rtsp_transportEnum>(value);
		}

		[Description("Set minimum local UDP port")]
		[DefaultValue(5000)]
		public int? min_port
		{
			// min_port and max_port are separate entries, and this setter writes the value without
			// comparing it to max_port.
			get => Options.Int["min_port"];
			set => Options.Int["min_port"] = value;
		}

		[Description("Set maximum local UDP port")]
		[DefaultValue(65000)]
		public int? max_port
		{
			get => Options.Int["max_port"];
			set => Options.Int["max_port"] = value;
		}

		[Description("Underlying protocol send/receive buffer size")]
		[DefaultValue(-1)]
		public int? buffer_size
		{
			get => Options.Int["buffer_size"];
			set => Options.Int["buffer_size"] = value;
		}

		[Description("Underlying protocol send packet size")]
		[DefaultValue(1472)]
		public int? pkt_size
		{
			// Encoding-only, unlike the other integer options here, which are also marked for
			// decoding.
			get => Options.Int["pkt_size"];
			set => Options.Int["pkt_size"] = value;
		}


	#endregion


	#region EnumTypes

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

		/// <summary>
		/// udp = 1 and tcp = 2 combine bitwise, so allowing both protocols gives udp | tcp = 3,
		/// while none = 0 means no transport flag is set.
		/// </summary>
		[Flags]
		public enum rtsp_transportEnum
		{
			[Description("No flag is set")]
			none = 0,
			[Description("UDP")]
			udp = 1,
			[Description("TCP")]
			tcp = 2,


		}


	#endregion
}
