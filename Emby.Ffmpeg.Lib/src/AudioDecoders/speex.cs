using System;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Media.Model.Enums;
using Emby.Ffmpeg.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioDecoders {
	/// <summary>
	/// Speex
	/// <para>Known extension(s): none</para>
	/// <para>General capabilities: avoid_probing delay </para>
	/// <para>Thread capabilities: none</para>
	/// </summary>
	[Serializable]
	public sealed class speex : AudioDecoderBase {
		private const string ConstKey = @"speex";
		private const string ConstDescription = @"Speex";
		/// <summary>
		/// Same flag pair as sipr and siren: delay combined with avoid-probing by bitwise OR.
		/// </summary>
		private const GeneralCaps ConstGeneralCaps = GeneralCaps.Delay | GeneralCaps.AvoidProbing;
		private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
		#region Default Constructor
		/// <summary>
		/// Gets the speex instance.
		/// <para>Speex</para>
		/// </summary>
		public speex() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions) {
		}
		
		#endregion Default Constructor
		/// <summary>
		/// Initialized before the first instance, so declaring these after the constructor is
		/// harmless.
		/// </summary>
		private static readonly SampleRates[] ConstSampleRates = new SampleRates[] {
			
		};
		private static readonly SampleFormats[] ConstSampleFormats = new SampleFormats[] {
			
		};
		/// <summary>
		/// Empty layout array; never null because it is readonly and assigned once here.
		/// </summary>
		private static readonly ChannelLayouts[] ConstChannelLayouts = new ChannelLayouts[] {
			
		};

		/// <summary>
		/// Gets the option definitions for this codec instance.
		/// </summary>
		public static OptionDefCollection OptionDefinitions {get;} = new OptionDefCollection();
	}
}
