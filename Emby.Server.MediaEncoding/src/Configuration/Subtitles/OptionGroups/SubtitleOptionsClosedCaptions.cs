/*
 * Holds the closed-caption settings as three independent switches with no validation of their own:
 * disabling real-time mode, using the classic display style, and disabling client-side caption
 * decoding.
 */
using System.Xml.Serialization;
using Emby.Web.GenericEdit;
using Emby.Web.GenericEdit.Common;
using Emby.Web.GenericEdit.Validation;
using MediaBrowser.Model.Attributes;
using MediaBrowser.Model.LocalizationAttributes;

namespace Emby.Server.MediaEncoding.Configuration.Subtitles.OptionGroups;

public sealed class SubtitleOptionsClosedCaptions : EditableOptionsBase
{
    [XmlIgnore] public override string EditorTitle => null;

    [XmlIgnore] public override string EditorDescription => null;

    [DisplayNameL(nameof(Resources.Resources.SubtitleOptionsClosedCaptions_DisableRealtimeMode), typeof(Resources.Resources))]
    [DescriptionL(nameof(Resources.Resources.SubtitleOptionsClosedCaptions_DisableRealtimeMode_Closed_captions_are_often_transmitted_by_), typeof(Resources.Resources))]
    public bool DisableRealtimeMode { get; set; }

    [DisplayNameL(nameof(Resources.Resources.SubtitleOptionsClosedCaptions_UseClassicDisplayStyle_Use_Traditional_Display_Style), typeof(Resources.Resources))]
    [DescriptionL(nameof(Resources.Resources.SubtitleOptionsClosedCaptions_UseClassicDisplayStyle_This_will_display_closed_captions_with_a_white_font_on_a_black_background_box), typeof(Resources.Resources))]
    public bool UseClassicDisplayStyle { get; set; }

    /// <summary>
    /// SubtitleOptions reads this flag through CensorWithCcClientDecoding, whose status item is
    /// tied to the flag being false. Leaving client decoding on while censoring is enabled
    /// therefore shows an error-level notice.
    /// </summary>
    [DisplayNameL(nameof(Resources.Resources.SubtitleOptionsClosedCaptions_DisableClientDecoding_Disable_Client_Side_Decoding), typeof(Resources.Resources))]
    [DescriptionL(nameof(Resources.Resources.SubtitleOptionsClosedCaptions_DisableClientDecoding_Some_clients_can_decode_closed_captions_directly_from_the_video_stream_), typeof(Resources.Resources))]

    public bool DisableClientDecoding { get; set; }
}
