using System;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Media.Model.Enums;
using Emby.Ffmpeg.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioDecoders {
	/// <summary>
	/// RealAudio SIPR / ACELP.NET
	/// <para>Known extension(s): none</para>
	/// <para>General capabilities: avoid_probing delay </para>
	/// <para>Thread capabilities: none</para>
	/// </summary>
	[Serializable]
	public sealed class sipr : AudioDecoderBase {
		private const string ConstKey = @"sipr";
		private const string ConstDescription = @"RealAudio SIPR / ACELP.NET";
		/// <summary>
		/// Delay and avoid-probing flags combined with bitwise OR; the order of the operands has no
		/// effect.
		/// </summary>
		private const GeneralCaps ConstGeneralCaps = GeneralCaps.Delay | GeneralCaps.AvoidProbing;
		private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
		#region Default Constructor
		/// <summary>
		/// Gets the sipr instance.
		/// <para>RealAudio SIPR / ACELP.NET</para>
		/// </summary>
		public sipr() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions) {
		}
		
		#endregion Default Constructor
		/// <summary>
		/// Initialized before the first instance is created, so use from the constructor above is
		/// fine.
		/// </summary>
		private static readonly SampleRates[] ConstSampleRates = new SampleRates[] {
			
		};
		/// <summary>
		/// Empty rather than null: the base always receives a zero-length array for formats, as for
		/// rates and layouts.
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
