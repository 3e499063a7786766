using System;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Media.Model.Enums;
using Emby.Ffmpeg.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioDecoders {
	/// <summary>
	/// Siren
	/// <para>Known extension(s): none</para>
	/// <para>General capabilities: avoid_probing delay </para>
	/// <para>Thread capabilities: none</para>
	/// </summary>
	[Serializable]
	public sealed class siren : AudioDecoderBase {
		private const string ConstKey = @"siren";
		private const string ConstDescription = @"Siren";
		/// <summary>
		/// Bitwise OR of two flags; add further capabilities the same way rather than replacing the
		/// value.
		/// </summary>
		private const GeneralCaps ConstGeneralCaps = GeneralCaps.Delay | GeneralCaps.AvoidProbing;
		private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
		#region Default Constructor
		/// <summary>
		/// Gets the siren instance.
		/// <para>Siren</para>
		/// </summary>
		public siren() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions) {
		}
		
		#endregion Default Constructor
		/// <summary>
		/// All three arrays are static, so they are ready before the constructor declared above
		/// them passes them on.
		/// </summary>
		private static readonly SampleRates[] ConstSampleRates = new SampleRates[] {
			
		};
		private static readonly SampleFormats[] ConstSampleFormats = new SampleFormats[] {
			
		};
		/// <summary>
		/// No channel layouts listed; the base receives an empty array, not null.
		/// </summary>
		private static readonly ChannelLayouts[] ConstChannelLayouts = new ChannelLayouts[] {
			
		};

		/// <summary>
		/// Gets the option definitions for this codec instance.
		/// </summary>
		public static OptionDefCollection OptionDefinitions {get;} = new OptionDefCollection();
	}
}
