using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Media.Model.Enums;
using Emby.Ffmpeg.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioDecoders {
	/// <summary>
	/// TTA (True Audio)
	/// <para>Known extension(s): none</para>
	/// <para>General capabilities: delay small_last_frame </para>
	/// <para>Thread capabilities: frame</para>
	/// </summary>
	[Serializable]
	public sealed class tta : AudioDecoderBase {
		/// <summary>
		/// Shared flags for the password option: a decoding parameter for audio.
		/// </summary>
		private const AvOptionFlags ConstFlags1 =
		    AvOptionFlags.Decoding |
		    AvOptionFlags.AudioParam;
		private const string ConstKey = @"tta";
		private const string ConstDescription = @"TTA (True Audio)";
		private const GeneralCaps ConstGeneralCaps = GeneralCaps.Delay | GeneralCaps.SmallLastFrame;
		/// <summary>
		/// Frame threading is declared as a threading capability here, beside delay and
		/// small-last-frame in the general flags.
		/// </summary>
		private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Frame;
		#region Default Constructor
		/// <summary>
		/// Gets the tta instance.
		/// <para>TTA (True Audio)</para>
		/// </summary>
		public tta() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions) {
		}
		
		#endregion Default Constructor
		private static readonly SampleRates[] ConstSampleRates = new SampleRates[] {
			
		};
		private static readonly SampleFormats[] ConstSampleFormats = new SampleFormats[] {
			
		};
		private static readonly ChannelLayouts[] ConstChannelLayouts = new ChannelLayouts[] {
			
		};

		/// <summary>
		/// Gets the option definitions for this codec instance.
		/// </summary>
		public static OptionDefCollection OptionDefinitions {get;} =
			new OptionDefCollection {
				new OptionDefString(@"password", @"Set decoding password", null, ConstFlags1)
			};
		/// <summary>
		/// Set decoding password
		/// </summary>
		/// <value>
		/// null
		/// </value>
		[Description("Set decoding password")]
		public string password {
			// Key must match the option name in OptionDefinitions so the property and the
			// definition refer to the same entry.
			get => Options.String[@"password"];
			// Null is the definition's default, so assigning null returns the option to its
			// default.
			set => Options.String[@"password"] = value;
		}
	}
}
