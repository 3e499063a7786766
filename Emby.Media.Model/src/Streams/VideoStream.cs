/*
 * Models one video stream's codec, color, size, frame-rate and profile details on top of the
 * common fields in StreamBase, and turns them into short display text. The copy constructor lets
 * the base copy the common fields and rebuild the tags, then copies the video fields. CloneCore
 * relies on that constructor, so Clone on a VideoStream returns a VideoStream.
 * GetShortDescriptionBits supplies the parts that the base GetShortDescription filters and joins
 * with ", ". ToString builds a separate one-line form from the codec name, Profile and Level.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using MediaBrowser.Model.Entities;

namespace Emby.Media.Model.Streams {
	public class VideoStream : StreamBase
    {
		private const string CatVideo = "Video";

        /// <summary>
        /// With this constructor OriginalStream stays null, since the base sets it only from its
        /// constructor argument.
        /// </summary>
        public VideoStream() : base(MediaStreamType.Video, null) {}

        public VideoStream(MediaStream originalStream) : base(MediaStreamType.Video, originalStream) {}
        
        /// <summary>
        /// Video fields are copied on top of the common fields that the base constructor copies.
        /// </summary>
        public VideoStream(VideoStream source) : base(source) {
			// The base copy constructor has already run, so only the fields declared in this class
			// are set here.
			VideoCodec = source.VideoCodec;
			ExtendedVideoType = source.ExtendedVideoType;
			ExtendedVideoSubtype = source.ExtendedVideoSubtype;
			ColorTransfer = source.ColorTransfer;
			ColorPrimaries = source.ColorPrimaries;
			ColorSpace = source.ColorSpace;
			VideoRange = source.VideoRange;
			PixelFormat = source.PixelFormat;
			IsInterlaced = source.IsInterlaced;
			BitRate = source.BitRate;
			BitsPerPixel = source.BitsPerPixel;
			BitDepth = source.BitDepth;
			RefFrames = source.RefFrames;
			Rotation = source.Rotation;
			VideoSize = source.VideoSize;
			AverageFrameRate = source.AverageFrameRate;
			RealFrameRate = source.RealFrameRate;
			AspectRatio = source.AspectRatio;
			SampleAspectRatio = source.SampleAspectRatio;
			Profile = source.Profile;
			Level = source.Level;
			IsAnamorphic = source.IsAnamorphic;
		}
        /// <summary>
        /// The enum name upper-cased, so h264 becomes "H264".
        /// </summary>
        public override string CodecName => VideoCodec.ToString().ToUpperInvariant();

		/// <summary>
		/// CodecName is derived from this value, so it also controls the text that
		/// GetShortDescriptionBits and ToString produce.
		/// </summary>
		[Category(CatVideo), DisplayAttribute(Name = "Video Codec", Description = "Video Codec")]
		public VideoMediaTypes VideoCodec { get; set; }
		
		[Category(CatVideo), DisplayAttribute(Name = "Extended Video Type", Description = "HDR and other industry definitions")]
		public ExtendedVideoTypes ExtendedVideoType { get; set; }

		[Category(CatVideo), DisplayAttribute(Name = "Extended Video Subtype", Description = "Industry profile and level definitions")]
		public ExtendedVideoSubtypes ExtendedVideoSubtype { get; set; }

		[Category(CatVideo), DisplayAttribute(Name = "Color Transfer", Description = "Color Transfer")]
		public ColorTransfers? ColorTransfer { get; set; }

		[Category(CatVideo), DisplayAttribute(Name = "Color Primaries", Description = "Color Primaries")]
		public ColorPrimaries? ColorPrimaries { get; set; }

		[Category(CatVideo), DisplayAttribute(Name = "Color Space", Description = "Color Space")]
		public ColorSpaces? ColorSpace { get; set; }
		
		[Category(CatVideo), DisplayAttribute(Name = "Video Range", Description = "Video Range")]
		public string VideoRange { get; set; }
		
		[Category(CatVideo), DisplayAttribute(Name = "Pixel Format", Description = "The Pixel Format")]
		public PixelFormat PixelFormat { get; set; }
		
		[Category(CatVideo), DisplayAttribute(Name = "Interlaced", Description = "Indicates whether the video stream is interlaced")]
		public bool IsInterlaced { get; set; }

		[Category(CatVideo), DisplayAttribute(Name = "Bitrate", Description = "The bitrate of the stream")]
		public BitRate? BitRate { get; set; }
		
		[Category(CatVideo), DisplayAttribute(Name = "Bits per Pixel", Description = "The total number of bits representing a single pixel in the pixel format")]
		public int? BitsPerPixel { get; set; }

		[Category(CatVideo), DisplayAttribute(Name = "Bit Depth", Description = "The bitness of the first component/channel in the pixel format")]
		public int? BitDepth { get; set; }

		[Category(CatVideo), DisplayAttribute(Name = "Ref Frames", Description = "The number of reference frames")]
		public int? RefFrames { get; set; }

		[Category(CatVideo), DisplayAttribute(Name = "Rotation", Description = "The rotation angle")]
		public int? Rotation { get; set; }
		
		[Category(CatVideo), DisplayAttribute(Name = "Video Size", Description = "The width and height of the video in pixels")]
		public Resolution? VideoSize { get; set; }
		
		[Category(CatVideo), DisplayAttribute(Name = "Average Frame Rate", Description = "The average video frame rate")]
		public Rational? AverageFrameRate  { get; set; }
		
		[Category(CatVideo), DisplayAttribute(Name = "Real Frame Rate", Description = "The real video frame rate")]
		public Rational? RealFrameRate { get; set; }
		
		[Category(CatVideo), DisplayAttribute(Name = "Display Aspect Ratio", Description = "The aspect ratio for display")]
		public Rational? AspectRatio { get; set; }
		
		[Category(CatVideo), DisplayAttribute(Name = "Sample Aspect Ratio", Description = "The sample aspect ratio")]
		public Rational? SampleAspectRatio { get; set; }

		[Category(CatVideo), DisplayAttribute(Name = "Profile", Description = "The video encoding profile")]
		public string Profile { get; set; }

		[Category(CatVideo), DisplayAttribute(Name = "Level", Description = "The encoding level")]
		public string Level { get; set; }

		/// <summary>
		/// Hidden from property grids, but the copy constructor still carries it over.
		/// </summary>
		[Browsable(false)]
		public bool? IsAnamorphic { get; set; }

		/// <summary>
		/// The codec name shows up only together with Profile, so with no Profile the description
		/// leaves out the codec.
		/// </summary>
		public override List<string> GetShortDescriptionBits() {
			// Parts are added in a fixed order: size, then codec with profile, then level, then
			// pixel format. The base method drops empty entries and joins the rest with ", ".
			var bits = new List<string>();
			if (VideoSize != null)
				bits.Add(VideoSize.ToString());
			// With Profile "Main" and codec h264, this part reads "H264 (Main)".
			if (Profile.IsNotEmpty())
				bits.Add($"{CodecName} ({Profile})");
			// Unlike ToString, Level is listed here even when Profile is empty, so Level "4.1"
			// alone still gives "Level 4.1".
			if (Level.IsNotEmpty())
				bits.Add($"Level {Level}");

			// PixelFormat can be unset, and this check keeps a "PixelFormat" part out of the list
			// in that case.
			if (PixelFormat != null)
				bits.Add($"PixelFormat {PixelFormat}");

			return bits;
		}

		protected override StreamBase CloneCore() {
			return new VideoStream(this);
		}

		/// <summary>
		/// Level is added only inside a Profile. Profile "High" with Level "4.1" puts "(High, 4.1)"
		/// after the codec name, and a Level with no Profile is left out.
		/// </summary>
		public override string ToString() {
			// The variable stays null when there is no Profile, so the interpolation adds nothing
			// after "H264: ".
			string profileAndLevel = null;
			if (Profile.IsNotEmpty()) {
				profileAndLevel = Profile;
				// Level is only appended inside this branch, so a stream with a Level but no
				// Profile shows no level here.
				if (Level.IsNotEmpty()) profileAndLevel += $", {Level}";
				// The parentheses and the leading space are added once, after Level has been
				// joined onto Profile. "High" and "4.1" become " (High, 4.1)".
				profileAndLevel = $" ({profileAndLevel})";
			}
			return $"{CodecName}: {profileAndLevel}";
		}
	}
}
