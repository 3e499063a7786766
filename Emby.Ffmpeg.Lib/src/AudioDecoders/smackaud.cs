using System;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Media.Model.Enums;
using Emby.Ffmpeg.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioDecoders {
	/// <summary>
	/// Smacker audio
	/// <para>Known extension(s): none</para>
	/// <para>General capabilities: frame_threads</para>
	/// <para>Thread capabilities: none</para>
	/// </summary>
	[Serializable]
	public sealed class smackaud : AudioDecoderBase {
		/// <summary>
		/// Key string passed to the base; it identifies this decoder entry.
		/// </summary>
		private const string ConstKey = @"smackaud";
		private const string ConstDescription = @"Smacker audio";
		/// <summary>
		/// GeneralCaps carries the frame-threads flag; ThreadingCaps below is a separate value and
		/// stays None.
		/// </summary>
		private const GeneralCaps ConstGeneralCaps = GeneralCaps.FrameThreads;
		private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
		#region Default Constructor
		/// <summary>
		/// Gets the smackaud instance.
		/// <para>Smacker audio</para>
		/// </summary>
		public smackaud() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions) {
		}
		
		#endregion Default Constructor
		/// <summary>
		/// Static initializers complete before any instance is created, so the earlier constructor
		/// sees these arrays filled.
		/// </summary>
		private static readonly SampleRates[] ConstSampleRates = new SampleRates[] {
			
		};
		/// <summary>
		/// Left empty; the base receives a zero-length array rather than null.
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
