/*
 * Defines the demuxer for raw video frames, with the file extensions yuv, cif, qcif and rgb and
 * three decoding options: pixel format, frame size and frame rate. The static constructor builds
 * the option definitions once. Each instance passes them, along with its key, description and
 * extensions, to DemuxerBase. The typed properties then read and write the instance's Options
 * store under the same names used in the definitions.
 */
namespace Emby.Ffmpeg.Lib.Demuxers
{
    using Common;
    using Model.Features.Muxers;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using Model.Enums;
    using Model.Options.Collections;
    using Model.Options.Definitions;
    using Media.Model.Types;
    
    
    [Serializable()]
    public sealed class rawvideo : DemuxerBase
   {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;
        
        #pragma warning disable 709, 1591
        private const string ConstKey = "rawvideo";
        private const string ConstDescription = "raw video";
        private static readonly string[] ConstExtensions = new string[] {"yuv", "cif", "qcif", "rgb"};
        #pragma warning restore 709, 1591
        /// <summary>
        /// OptionDefinitions is never null here, because the static constructor always runs before
        /// the first instance is created.
        /// </summary>
        public rawvideo() : 
                base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }
        
        static rawvideo()
        {
            OptionDefCollection result = new OptionDefCollection();
            // Each of the three definitions passes null as its default value argument and is
            // flagged for decoding only.
            result.Add(new OptionDefString("pixel_format", "set pixel format", null, AvOptionFlags.Decoding));
            result.Add(new OptionDefImageSize("video_size", "set frame size", null, AvOptionFlags.Decoding));
            result.Add(new OptionDefVideoRate("framerate", "set frame rate", null, AvOptionFlags.Decoding));

            OptionDefinitions = result;
        }
        
        public static OptionDefCollection OptionDefinitions { get; }
        
        [Description("Set pixel format")]
        [DefaultValue(null)]
        public string pixel_format
        {
            get { return this.Options.String["pixel_format"]; }
            set { this.Options.String["pixel_format"] = value; }
        }
        
        [Description("Set frame size")]
        public Nullable<Size> video_size
        {
            // Frame size goes through the ImageSize accessor, so it is stored and returned as a
            // nullable Size rather than as text.
            get { return this.Options.ImageSize["video_size"]; }
            set { this.Options.ImageSize["video_size"] = value; }
        }
        
        [Description("Set frame rate")]
        [DefaultValue(null)]
        public Nullable<Rational> framerate
        {
            get { return this.Options.VideoRate["framerate"]; }
            set { this.Options.VideoRate["framerate"] = value; }
        }
    }
}
