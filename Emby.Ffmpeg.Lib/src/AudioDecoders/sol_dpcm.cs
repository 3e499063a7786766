using System;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Media.Model.Enums;
using Emby.Ffmpeg.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioDecoders {
	/// <summary>
	/// DPCM Sol
	/// <para>Known extension(s): none</para>
	/// <para>General capabilities: frame_threads</para>
	/// <para>Thread capabilities: none</para>
	/// </summary>
	[Serializable]
	public sealed class sol_dpcm : AudioDecoderBase {
		private const string ConstKey = @"sol_dpcm";
		private const string ConstDescription = @"DPCM Sol";
		/// <summary>
		/// Only the frame-threads general flag is set, and threading caps are None; the base gets
		/// each separately.
		/// </summary>
		private const GeneralCaps ConstGeneralCaps = GeneralCaps.FrameThreads;
		private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
		#region Default Constructor
		/// <summary>
		/// Gets the sol_dpcm instance.
		/// <para>DPCM Sol</para>
		/// </summary>
		public sol_dpcm() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions) {
		}
		
		#endregion Default Constructor
		/// <summary>
		/// Being static, these are initialized before the constructor runs, even though they appear
		/// after it.
		/// </summary>
		private static readonly SampleRates[] ConstSampleRates = new SampleRates[] {
			
		};
		private static readonly SampleFormats[] ConstSampleFormats = new SampleFormats[] {
			
		};
		/// <summary>
		/// An empty layout list is passed as a zero-length array, never null.
		/// </summary>
		private static readonly ChannelLayouts[] ConstChannelLayouts = new ChannelLayouts[] {
			
		};

		/// <summary>
		/// Gets the option definitions for this codec instance.
		/// </summary>
		public static OptionDefCollection OptionDefinitions {get;} = new OptionDefCollection();
	}
}
