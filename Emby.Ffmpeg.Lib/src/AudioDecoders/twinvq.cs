using System;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Media.Model.Enums;
using Emby.Ffmpeg.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioDecoders {
	/// <summary>
	/// VQF TwinVQ
	/// <para>Known extension(s): none</para>
	/// <para>General capabilities: avoid_probing delay </para>
	/// <para>Thread capabilities: none</para>
	/// <para>Specific Sample Format(s): fltp</para>
	/// </summary>
	[Serializable]
	public sealed class twinvq : AudioDecoderBase {
		private const string ConstKey = @"twinvq";
		private const string ConstDescription = @"VQF TwinVQ";
		/// <summary>
		/// Delay and avoid-probing joined by bitwise OR.
		/// </summary>
		private const GeneralCaps ConstGeneralCaps = GeneralCaps.Delay | GeneralCaps.AvoidProbing;
		private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
		#region Default Constructor
		/// <summary>
		/// Gets the twinvq instance.
		/// <para>VQF TwinVQ</para>
		/// </summary>
		public twinvq() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions) {
		}
		
		#endregion Default Constructor
		/// <summary>
		/// Static arrays are ready before any instance exists, so the constructor above may
		/// reference them.
		/// </summary>
		private static readonly SampleRates[] ConstSampleRates = new SampleRates[] {
			
		};
		/// <summary>
		/// Single planar float format; keep the summary's format list in step when changing it.
		/// </summary>
		private static readonly SampleFormats[] ConstSampleFormats = new SampleFormats[] {
			SampleFormats.FLTP
		};
		/// <summary>
		/// No layouts: passed to the base as an empty array, never null.
		/// </summary>
		private static readonly ChannelLayouts[] ConstChannelLayouts = new ChannelLayouts[] {
			
		};

		/// <summary>
		/// Gets the option definitions for this codec instance.
		/// </summary>
		public static OptionDefCollection OptionDefinitions {get;} = new OptionDefCollection();
	}
}
