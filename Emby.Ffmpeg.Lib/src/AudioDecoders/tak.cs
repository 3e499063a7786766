using System;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Media.Model.Enums;
using Emby.Ffmpeg.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioDecoders {
	/// <summary>
	/// TAK (Tom's lossless Audio Kompressor)
	/// <para>Known extension(s): tak</para>
	/// <para>General capabilities: delay small_last_frame </para>
	/// <para>Thread capabilities: frame</para>
	/// <para>Specific Sample Format(s): s16p</para>
	/// </summary>
	[Serializable]
	public sealed class tak : AudioDecoderBase {
		private const string ConstKey = @"tak";
		private const string ConstDescription = @"TAK (Tom's lossless Audio Kompressor)";
		/// <summary>
		/// Delay and small-last-frame flags combined with bitwise OR.
		/// </summary>
		private const GeneralCaps ConstGeneralCaps = GeneralCaps.Delay | GeneralCaps.SmallLastFrame;
		/// <summary>
		/// Frame threading is declared here as a threading capability, not as a general flag,
		/// unlike the frame_threads entries.
		/// </summary>
		private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Frame;
		#region Default Constructor
		/// <summary>
		/// Gets the tak instance.
		/// <para>TAK (Tom's lossless Audio Kompressor)</para>
		/// </summary>
		public tak() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions) {
		}
		
		#endregion Default Constructor
		/// <summary>
		/// Static arrays are ready before any instance is constructed, so the constructor above may
		/// use them.
		/// </summary>
		private static readonly SampleRates[] ConstSampleRates = new SampleRates[] {
			
		};
		/// <summary>
		/// Empty: the base receives a zero-length format array.
		/// </summary>
		private static readonly SampleFormats[] ConstSampleFormats = new SampleFormats[] {
			
		};
		private static readonly ChannelLayouts[] ConstChannelLayouts = new ChannelLayouts[] {
			
		};

		/// <summary>
		/// Gets the option definitions for this codec instance.
		/// </summary>
		public static OptionDefCollection OptionDefinitions {get;} = new OptionDefCollection();
	}
}
