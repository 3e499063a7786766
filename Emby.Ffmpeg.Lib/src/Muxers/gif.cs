/*GENERATED FILE - NO MODIFICATIONS EXPECTED*/

using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using MediaBrowser.Model.Serialization;
using System.ComponentModel;
using System;
using Emby.Media.Model.Enums;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.Muxers
{
	/// <summary>
	/// Describes the GIF muxer: extension gif, MIME type image/gif, gif as the default video codec,
	/// and no audio or subtitle codec. It offers two integer options, loop and final_delay, exposed
	/// as properties.
	/// </summary>
	[Serializable]
	public sealed class gif : MuxerBase
	{
		public static OptionDefCollection OptionDefinitions { get; }


		const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding;
		const string ConstKey = "gif";
		const string ConstDescription = "CompuServe Graphics Interchange Format (GIF)";
		static readonly string[] ConstExtensions = {
			"gif"
		};
		const string ConstMimeType = "image/gif";
		static readonly VideoMediaTypes? ConstVideoCodec = VideoMediaTypes.gif;
		static readonly AudioMediaTypes? ConstAudioCodec = null;
		static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

		/// <summary>
		/// Fills the definitions before the first instance passes them to the base. loop defaults
		/// to 0 and final_delay to -1, and both take bounds -1 and 65535.
		/// </summary>
		static gif()
		{
			OptionDefCollection optionDefinitions = new OptionDefCollection
			{
				new OptionDefInt(nameof(loop), "Number of times to loop the output: -1 - no loop, 0 - infinite loop", 0, AvOptionFlags.Encoding, -1, 65535),
				new OptionDefInt(nameof(final_delay), "Force delay (in centiseconds) after the last frame", -1, AvOptionFlags.Encoding, -1, 65535),
			};
			OptionDefinitions = optionDefinitions;
		}

		public gif() :
			base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
		{
		}

		[Description("Number of times to loop the output: -1 - no loop, 0 - infinite loop")]
		[DefaultValue(0)]
		public int? loop
		{
			// Per the description, -1 means no loop, 0 means an infinite loop, and a positive
			// count such as 3 asks for that many loops.
			get => Options.Int[nameof(loop)];
			set => Options.Int[nameof(loop)] = value;
		}


		[Description("Force delay (in centiseconds) after the last frame")]
		[DefaultValue(-1)]
		public int? final_delay
		{
			// Measured in centiseconds, so a value of 150 asks for a 1.5 second delay after the
			// last frame. The default of -1 matches the definition.
			get => Options.Int[nameof(final_delay)];
			set => Options.Int[nameof(final_delay)] = value;
		}

	}
}
