#pragma warning disable 1591
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Types;
using System;
using System.ComponentModel;
using System.Drawing;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    /// <summary>
    /// The piped xwd sequence demuxer.
    /// </summary>
    [Serializable]
    public sealed class xwd_pipe : DemuxerBase
    {
        // ReSharper disable InconsistentNaming

#region Constants

        /// <summary>
        /// The flags constant.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;
        /// <summary>
        /// The key constant.
        /// </summary>
        private const string ConstKey = "xwd_pipe";
        /// <summary>
        /// The description constant.
        /// </summary>
        private const string ConstDescription = "piped xwd sequence";
#endregion

        /// <summary>
        /// The extensions constant.
        /// </summary>
        // ReSharper disable once ArrangeStaticMemberQualifier
        private static readonly string[] ConstExtensions = new string[] { }; 
        // ReSharper restore InconsistentNaming

        /// <summary>
        /// Public Constructor.
        /// </summary>
        public xwd_pipe()
            : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
            { }

#region Option Definitions

        /// <summary>
        /// Gets the demuxers options definitions.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt(
                "frame_size", 
                "force frame size in bytes",  
                0, 
                ConstFlags1, 
                0, 
                int.MaxValue),
            new OptionDefVideoRate(
                "framerate", 
                "set the video framerate",
                null, 
                ConstFlags1),
            new OptionDefString(
                "pixel_format", 
                "set video pixel format",
                null,
                ConstFlags1),
            new OptionDefImageSize( 
                "video_size", 
                "set video size", 
                null,
                ConstFlags1),
            new OptionDefBool(
                "loop", 
                "force loop over input file sequence",
                false, 
                "False",
                ConstFlags1),

        };
                #region Muxer Properties

/// <summary>
/// Value for the frame_size option in the pipe_xwd_demuxer demuxer.  
/// (Force frame size in bytes)
/// <para>
/// Default Value: 0
/// </para>
/// <para>
/// Range: 0 to 2147483647
/// </para>
/// </summary>
[DefaultValue(0)]
[Description("Force frame size in bytes")]
public int? frame_size
{
    // The property is nullable so the stored value passes through as is. The range 0 to
    // int.MaxValue lives in the definition and is not checked here.
    get
    {
        // The key must match the definition name "frame_size" exactly. The Int accessor must match
        // its OptionDefInt type.
        return Options.Int["frame_size"];
    }

    set
    {
        Options.Int["frame_size"] = value;
    }
}

/// <summary>
/// Value for the framerate option in the pipe_xwd_demuxer demuxer.  
/// (Set the video framerate)
/// <para>
/// Default Value: null
/// </para>
/// </summary>
[DefaultValue(null)]
[Description("Set the video framerate")]
public Rational? framerate
{
    get
    {
        // Read through VideoRate because the definition is an OptionDefVideoRate. The default is
        // null, so no rate is forced unless one is assigned.
        return Options.VideoRate["framerate"];
    }
    set
    {
        Options.VideoRate["framerate"] = value;
    }
}

/// <summary>
/// Value for the pixel_format option in the pipe_xwd_demuxer demuxer.  
/// (Set video pixel format)
/// </summary>
[Description("Set video pixel format")]
public string pixel_format
{
    get
    {
        // The definition gives a null default, and the value is a free string that this property
        // does not check against any list.
        return Options.String["pixel_format"];
    }
    set
    {
        Options.String["pixel_format"] = value;
    }
}

/// <summary>
/// Value for the video_size option in the pipe_xwd_demuxer demuxer.  
/// (Set video size)
/// </summary>
[Description("Set video size")]
public Size? video_size
{
    get
    {
        // Read through ImageSize to match OptionDefImageSize. A null value means no size is
        // forced.
        return Options.ImageSize["video_size"];
    }
    set
    {
        Options.ImageSize["video_size"] = value;
    }
}

/// <summary>
/// Value for the loop option in the pipe_xwd_demuxer demuxer.  
/// (Force loop over input file sequence)
/// <para>
/// Default Value: false
/// </para>
/// </summary>
[DefaultValue(false)]
[Description("Force loop over input file sequence")]
public bool? loop
{
    get
    {
        // The definition holds the default false together with the text "False".
        // DefaultValue(false) here mirrors that default.
        return Options.Bool["loop"];
    }

    set
    {
        Options.Bool["loop"] = value;
    }
}

                #endregion 
#endregion
    }
}
#pragma warning restore 1591
