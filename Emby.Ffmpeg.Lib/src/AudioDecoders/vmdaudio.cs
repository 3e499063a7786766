using System;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Media.Model.Enums;
using Emby.Ffmpeg.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioDecoders {
	/// <summary>
	/// Sierra VMD audio
	/// <para>Known extension(s): none</para>
	/// <para>General capabilities: frame_threads</para>
	/// <para>Thread capabilities: none</para>
	/// </summary>
	[Serializable]
	public sealed class vmdaudio : AudioDecoderBase {
		private const string ConstKey = @"vmdaudio";
		private const string ConstDescription = @"Sierra VMD audio";
		/// <summary>
		/// Frame-threads is a general flag here; threading caps are a separate value and remain
		/// None.
		/// </summary>
		private const GeneralCaps ConstGeneralCaps = GeneralCaps.FrameThreads;
		private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
		#region Default Constructor
		/// <summary>
		/// Gets the vmdaudio instance.
		/// <para>Sierra VMD audio</para>
		/// </summary>
		public vmdaudio() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions) {
		}
		
		#endregion Default Constructor
		/// <summary>
		/// Initialized statically before the first instance, so declaring them after the
		/// constructor is harmless.
		/// </summary>
		private static readonly SampleRates[] ConstSampleRates = new SampleRates[] {
			
		};
		/// <summary>
		/// Empty formats list reaches the base as a zero-length array, not null.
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
