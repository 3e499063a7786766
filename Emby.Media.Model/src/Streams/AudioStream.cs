/*
 * Describes an audio stream layered on StreamBase: codec, profile, channel count and layout,
 * bitrate, bit depth, sample rate and sample format. Each constructor fixes the stream kind to
 * Audio. The copy constructor copies these audio fields after the base copies its own, and
 * CloneCore relies on it. GetShortDescriptionBits and ToString turn the fields into display text.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using MediaBrowser.Model.Entities;

namespace Emby.Media.Model.Streams
{
	public class AudioStream : StreamBase
	{
		private const string CatAudio = "Audio";

		public AudioStream()
			: base(MediaStreamType.Audio, null)
		{
		}

		public AudioStream(MediaStream originalStream)
			: base(MediaStreamType.Audio, originalStream)
		{
		}

		public AudioStream(AudioStream source)
			: base(source)
		{
			AudioCodec = source.AudioCodec;
			Profile = source.Profile;
			Channels = source.Channels;
			ChannelLayout = source.ChannelLayout;
			BitRate = source.BitRate;
			BitsPerSample = source.BitsPerSample;
			SampleRate = source.SampleRate;
			SampleFormat = source.SampleFormat;
		}

		/// <summary>
		/// Upper-cases the enum member name with the invariant culture, so the result does not
		/// change with the current locale.
		/// </summary>
		public override string CodecName => AudioCodec.ToString().ToUpperInvariant();

		[Category(CatAudio), Display(Name = "Audio Codec", Description = "Audio Codec")]
		public AudioMediaTypes AudioCodec { get; set; }

		[Category(CatAudio), Display(Name = "Profile", Description = "The video encoding profile")]
		public string Profile { get; set; }
		
		[Category(CatAudio), Display(Name = "Channel Count", Description = "The number of channels")]
		public int? Channels { get; set; }

		[Category(CatAudio), Display(Name = "Channel Layout", Description = "Layout of channels")]
		public ChannelLayouts? ChannelLayout { get; set; }

		[Category(CatAudio), Display(Name = "Bitrate", Description = "The bitrate of the stream")]
		public BitRate? BitRate { get; set; }

		[Category(CatAudio), Display(Name = "Bits per Sample", Description = "Number of bits per sample")]
		public int? BitsPerSample { get; set; }

		[Category(CatAudio), Display(Name = "Sample Rate", Description = "Number of samples per second")]
		public SampleRates? SampleRate { get; set; }

		[Category(CatAudio), Display(Name = "Sample Format", Description = "Format of samples")]
		public SampleFormats? SampleFormat { get; set; }

		/// <summary>
		/// Builds the parts in a fixed order: codec with profile, then channels, bit depth and
		/// sample rate; BitRate is never included. The codec appears only when Profile is
		/// non-empty, and a known ChannelLayout replaces the channel count. Example: Profile "LC",
		/// no layout, Channels 2 and BitsPerSample 16 give the upper-cased codec name with " (LC)",
		/// then "2 ch", then "16 bit".
		/// </summary>
		public override List<string> GetShortDescriptionBits()
		{
			var bits = new List<string>();

			if (Profile.IsNotEmpty())
			{
				bits.Add($"{CodecName} ({Profile})");
			}

			if (ChannelLayout.HasValue)
			{
				bits.Add(ChannelLayout.Value.ToString());
			}
			else if (Channels.HasValue)
			{
				bits.Add($"{Channels} ch");
			}

			if (BitsPerSample.HasValue)
			{
				bits.Add($"{BitsPerSample} bit");
			}

			if (SampleRate.HasValue)
			{
				bits.Add(SampleRate.Value.ToString());
			}

			return bits;
		}

		protected override StreamBase CloneCore()
		{
			return new AudioStream(this);
		}

		public override string ToString()
		{
			return Language.IsNotEmpty() ? $"{CodecName}: {Language}" : CodecName;
		}
	}
}
