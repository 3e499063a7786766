using System;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Media.Model.Enums;
using Emby.Ffmpeg.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioDecoders {
	/// <summary>
	/// DSP Group TrueSpeech
	/// <para>Known extension(s): none</para>
	/// <para>General capabilities: frame_threads</para>
	/// <para>Thread capabilities: none</para>
	/// </summary>
	[Serializable]
	public sealed class truespeech : AudioDecoderBase {
		private const string ConstKey = @"truespeech";
		private const string ConstDescription = @"DSP Group TrueSpeech";
		/// <summary>
		/// Frame-threads is set as a general capability only; ThreadingCaps stays None.
		/// </summary>
		private const GeneralCaps ConstGeneralCaps = GeneralCaps.FrameThreads;
		private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
		#region Default Constructor
		/// <summary>
		/// Gets the truespeech instance.
		/// <para>DSP Group TrueSpeech</para>
		/// </summary>
		public truespeech() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions) {
		}
		
		#endregion Default Constructor
		/// <summary>
		/// Static initialization finishes before any instance is built, so the constructor can use
		/// arrays declared after it.
		/// </summary>
		private static readonly SampleRates[] ConstSampleRates = new SampleRates[] {
			
		};
		/// <summary>
		/// Left empty; the base gets a zero-length array, not null.
		/// </summary>
		private static readonly SampleFormats[] ConstSampleFormats = new SampleFormats[] {
			
		};
		/// <summary>
		/// Same for layouts: an empty, non-null array.
		/// </summary>
		private static readonly ChannelLayouts[] ConstChannelLayouts = new ChannelLayouts[] {
			
		};

		/// <summary>
		/// Gets the option definitions for this codec instance.
		/// </summary>
		public static OptionDefCollection OptionDefinitions {get;} = new OptionDefCollection();
	}
}
