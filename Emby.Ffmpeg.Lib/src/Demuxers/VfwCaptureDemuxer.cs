/*
 * Describes FFmpeg's vfwcap capture input. The constructor passes the key, the description, an
 * empty extension list and the option table to DemuxerBase. Both properties pass plain strings to
 * and from the inherited Options store.
 */
namespace Emby.Ffmpeg.Lib.Demuxers
{
    using System.ComponentModel;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;

    /// <summary>
    /// Written fully qualified because this file has no using System directive.
    /// </summary>
    [System.Serializable]
    public sealed class VfwCaptureDemuxer : DemuxerBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;

        private const string ConstKey = "vfwcap";

        private const string ConstDescription = "VfW video capture";

        private static readonly string[] ConstExtensions = { };

        #region Public Constructors

        public VfwCaptureDemuxer()
            : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        #endregion Public Constructors

        #region Public Properties

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefString("video_size", "A string describing frame size, such as 640x480 or hd720.", null, ConstFlags1),
            new OptionDefString("framerate", "", null, ConstFlags1)
        };

        [Description("A string describing frame size, such as 640x480 or hd720.")]
        public string video_size
        {
            get => Options.String["video_size"];
            set => Options.String["video_size"] = value;
        }

        [Description("The framerate")]
        [DefaultValue(null)]
        public string framerate
        {
            get => Options.String["framerate"];
            set => Options.String["framerate"] = value;
        }

        #endregion Public Properties
    }
}
