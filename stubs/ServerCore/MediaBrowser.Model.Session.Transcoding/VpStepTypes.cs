// Stand-in for the server core: the kinds of transcoding pipeline steps.
using System.ComponentModel;

namespace MediaBrowser.Model.Session.Transcoding
{
    public enum VpStepTypes
    {
        [Description("Decoder")]
        Decode,
        [Description("Encoder")]
        Encode,
        [Description("Scaling")]
        Scale,
        [Description("Deinterlacing")]
        Deinterlace,
        [Description("Tone Mapping")]
        ToneMap,
        [Description("Color Conversion")]
        ColorConversion,
        [Description("Subtitle Overlay")]
        SubtitleOverlay,
        [Description("Rotation")]
        Rotate,
        [Description("Split Captions")]
        SplitCaptions,
        [Description("Burn-in Text Subtitles")]
        BurnInTextSubs
    }
}
