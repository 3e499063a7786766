using System;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Media.Model.Enums;
using Emby.Ffmpeg.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioDecoders {
	/// <summary>
	/// Shorten
	/// <para>Known extension(s): none</para>
	/// <para>General capabilities: delay avoid_probing intra_only </para>
	/// <para>Thread capabilities: none</para>
	/// <para>Specific Sample Format(s): s16p u8p</para>
	/// </summary>
	[Serializable]
	public sealed class shorten : AudioDecoderBase {
		private const string ConstKey = @"shorten";
		private const string ConstDescription = @"Shorten";
		/// <summary>
		/// Flags combine with bitwise OR; the set matches the capabilities listed in the class
		/// summary.
		/// </summary>
		private const GeneralCaps ConstGeneralCaps = GeneralCaps.Delay | GeneralCaps.AvoidProbing | GeneralCaps.IntraOnly;
		private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
		#region Default Constructor
		/// <summary>
		/// Gets the shorten instance.
		/// <para>Shorten</para>
		/// </summary>
		public shorten() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions) {
		}
		
		#endregion Default Constructor
		/// <summary>
		/// Static initializers run before any instance is built, so the constructor can reference
		/// these arrays declared after it.
		/// </summary>
		private static readonly SampleRates[] ConstSampleRates = new SampleRates[] {
			
		};
		/// <summary>
		/// The only sample formats given for this decoder, planar s16 and planar u8; keep them in
		/// step with the summary's format list.
		/// </summary>
		private static readonly SampleFormats[] ConstSampleFormats = new SampleFormats[] {
			SampleFormats.S16P,
			SampleFormats.U8P
		};
		private static readonly ChannelLayouts[] ConstChannelLayouts = new ChannelLayouts[] {
			
		};

		/// <summary>
		/// Gets the option definitions for this codec instance.
		/// </summary>
		public static OptionDefCollection OptionDefinitions {get;} = new OptionDefCollection();
	}
}
