using System;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Media.Model.Enums;
using Emby.Ffmpeg.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioDecoders {
	/// <summary>
	/// DPCM Squareroot-Delta-Exact
	/// <para>Known extension(s): none</para>
	/// <para>General capabilities: frame_threads</para>
	/// <para>Thread capabilities: none</para>
	/// </summary>
	[Serializable]
	public sealed class sdx2_dpcm : AudioDecoderBase {
		private const string ConstKey = @"sdx2_dpcm";
		private const string ConstDescription = @"DPCM Squareroot-Delta-Exact";
		/// <summary>
		/// Frame-thread capability is recorded here while ConstThreadingCaps stays None; the base
		/// receives the two as separate values.
		/// </summary>
		private const GeneralCaps ConstGeneralCaps = GeneralCaps.FrameThreads;
		private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
		#region Default Constructor
		/// <summary>
		/// Gets the sdx2_dpcm instance.
		/// <para>DPCM Squareroot-Delta-Exact</para>
		/// </summary>
		public sdx2_dpcm() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions) {
		}
		
		#endregion Default Constructor
		/// <summary>
		/// Static arrays are initialized before any instance exists, so the constructor may use
		/// them although they are declared below it.
		/// </summary>
		private static readonly SampleRates[] ConstSampleRates = new SampleRates[] {
			
		};
		/// <summary>
		/// Left empty: the base gets a zero-length array, never null.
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
