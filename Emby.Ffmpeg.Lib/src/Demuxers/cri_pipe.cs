/*
 * Describes the piped input format keyed "cri_pipe" with five decoding options of four value
 * kinds: frame_size, framerate, pixel_format, video_size and loop. Each property goes to the typed
 * part of the inherited Options store that matches its definition: Int, VideoRate, String,
 * ImageSize or Bool. Each uses its own name as the key. Changing a definition's kind therefore
 * means changing the property's type and store together.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.Demuxers
{
	/// <summary>
	/// Metadata for Demuxer 'cri_pipe' with description 'piped cri sequence'.
	/// </summary>
	[Serializable]
	public sealed class cri_pipe: DemuxerBase
	{
		/// <summary>
		/// Every one of the five option definitions below uses this flag.
		/// </summary>
		const AvOptionFlags ConstFlags1					=	AvOptionFlags.Decoding;
		const string ConstKey					=	"cri_pipe";
		const string ConstDescription					=	"piped cri sequence";
		/// <summary>
		/// An empty array, not null, so no file extensions are listed for this format.
		/// </summary>
		static readonly string[] ConstExtensions		=	new string[]{} ;

		public cri_pipe():base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
		{
		}


		/// <summary>
		/// AVOption definitions for all available options.
		/// </summary>
		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection {
			new OptionDefInt(
				"frame_size",
				"force frame size in bytes",
				0,
				ConstFlags1,
				0,
				int.MaxValue
			),
			new OptionDefVideoRate(
				"framerate",
				"set the video framerate",
				null,
				ConstFlags1
			),
			new OptionDefString(
				"pixel_format",
				"set video pixel format",
				null,
				ConstFlags1
			),
			new OptionDefImageSize(
				"video_size",
				"set video size",
				null,
				ConstFlags1
			),
			new OptionDefBool(
				"loop",
				"force loop over input file sequence",
				false,
				"False",
				ConstFlags1
			)
		};

		/// <summary>
		/// Gets / Sets the frame_size.
		/// </summary>
		[Description("Force frame size in bytes")]
		[DefaultValue(0)]
		public int? frame_size
		{
			// The definition's range is 0 to int.MaxValue, so the default of 0 is also the lowest
			// allowed value.
			get => Options.Int[nameof(frame_size)];

			set => Options.Int[nameof(frame_size)] = value;
		}

		/// <summary>
		/// Gets / Sets the framerate.
		/// </summary>
		[Description("Set the video framerate")]
		[DefaultValue(null)]
		public Rational? framerate
		{
			// The value is a Rational? from the VideoRate store, matching the OptionDefVideoRate
			// definition, whose default is null.
			get => Options.VideoRate[nameof(framerate)];

			set => Options.VideoRate[nameof(framerate)] = value;
		}

		/// <summary>
		/// Gets / Sets the pixel_format.
		/// </summary>
		[Description("Set video pixel format")]
		public string pixel_format
		{
			// Unlike most properties here, this one has no DefaultValue attribute; its definition
			// default is null.
			get => Options.String[nameof(pixel_format)];

			set => Options.String[nameof(pixel_format)] = value;
		}

		/// <summary>
		/// Gets / Sets the video_size.
		/// </summary>
		[Description("Set video size")]
		public Size? video_size
		{
			// Size is System.Drawing.Size, matching the OptionDefImageSize definition; like
			// pixel_format, it has no DefaultValue attribute.
			get => Options.ImageSize[nameof(video_size)];

			set => Options.ImageSize[nameof(video_size)] = value;
		}

		/// <summary>
		/// Gets / Sets the loop.
		/// </summary>
		[Description("Force loop over input file sequence")]
		[DefaultValue(false)]
		public bool? loop
		{
			// The key "loop" must match the last definition's name; its default is false.
			get => Options.Bool[nameof(loop)];

			set => Options.Bool[nameof(loop)] = value;
		}
	}
}
