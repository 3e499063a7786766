using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Media.Model.Enums;
using Emby.Ffmpeg.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioDecoders {
	/// <summary>
	/// TrueHD
	/// <para>Known extension(s): thd mlp</para>
	/// <para>General capabilities: avoid_probing delay </para>
	/// <para>Thread capabilities: none</para>
	/// </summary>
	[Serializable]
	public sealed class truehd : AudioDecoderBase {
		/// <summary>
		/// Option flags for the downmix definition: it applies to decoding and to audio.
		/// </summary>
		private const AvOptionFlags ConstFlags1 =
		    AvOptionFlags.Decoding |
		    AvOptionFlags.AudioParam;
		/// <summary>
		/// Key passed to the base; the downmix option below is defined against this decoder entry.
		/// </summary>
		private const string ConstKey = @"truehd";
		private const string ConstDescription = @"TrueHD";
		private const GeneralCaps ConstGeneralCaps = GeneralCaps.Delay | GeneralCaps.AvoidProbing;
		private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
		#region Default Constructor
		/// <summary>
		/// Gets the truehd instance.
		/// <para>TrueHD</para>
		/// </summary>
		public truehd() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions) {
		}
		
		#endregion Default Constructor
		private static readonly SampleRates[] ConstSampleRates = new SampleRates[] {
			
		};
		private static readonly SampleFormats[] ConstSampleFormats = new SampleFormats[] {
			
		};
		/// <summary>
		/// Empty, so no layout is fixed by this list; a specific one is asked for through the
		/// downmix option instead.
		/// </summary>
		private static readonly ChannelLayouts[] ConstChannelLayouts = new ChannelLayouts[] {
			
		};

		/// <summary>
		/// Gets the option definitions for this codec instance.
		/// </summary>
		public static OptionDefCollection OptionDefinitions {get;} =
			new OptionDefCollection {
				new OptionDefChannelLayout(@"downmix", @"Request a specific channel layout from the decoder", null, ConstFlags1)
			};
		/// <summary>
		/// Request a specific channel layout from the decoder
		/// </summary>
		/// <value>
		/// null
		/// </value>
		[Description("Request a specific channel layout from the decoder")]
		public ChannelLayouts? downmix {
			// The indexer key must equal the name in OptionDefinitions, or the property and the
			// definition refer to different names.
			get => Options.ChannelLayout[@"downmix"];
			// Assigning null sets the option back to the definition's default of null.
			set => Options.ChannelLayout[@"downmix"] = value;
		}
	}
}
