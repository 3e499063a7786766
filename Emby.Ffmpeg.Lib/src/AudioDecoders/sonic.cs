using System;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Media.Model.Enums;
using Emby.Ffmpeg.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioDecoders {
	/// <summary>
	/// Sonic
	/// <para>Known extension(s): none</para>
	/// <para>General capabilities: delay intra_only </para>
	/// <para>Thread capabilities: none</para>
	/// </summary>
	[Serializable]
	public sealed class sonic : AudioDecoderBase {
		private const string ConstKey = @"sonic";
		private const string ConstDescription = @"Sonic";
		/// <summary>
		/// Delay and intra-only, joined with bitwise OR; this decoder sets no avoid-probing flag,
		/// unlike several others here.
		/// </summary>
		private const GeneralCaps ConstGeneralCaps = GeneralCaps.Delay | GeneralCaps.IntraOnly;
		private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
		#region Default Constructor
		/// <summary>
		/// Gets the sonic instance.
		/// <para>Sonic</para>
		/// </summary>
		public sonic() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions) {
		}
		
		#endregion Default Constructor
		/// <summary>
		/// Static arrays are set up before any instance exists, so the constructor above can pass
		/// them.
		/// </summary>
		private static readonly SampleRates[] ConstSampleRates = new SampleRates[] {
			
		};
		/// <summary>
		/// No sample formats listed; the base gets an empty array rather than null.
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
