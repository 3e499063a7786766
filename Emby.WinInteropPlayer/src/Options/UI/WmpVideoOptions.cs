/*
 * Holds the video player settings that the generic options editor shows and that are saved as
 * JSON. A static constructor sets IsXboxOne once per process, and each new instance then starts
 * with the system decoder forced when that flag is set. The caption, spacer and warning items lay
 * out the editor. Attributes supply display names and descriptions. The warning item shows only
 * while DisableBandwidthLimit is on.
 */
using System;
using Emby.Client.BasePlayer;
using Emby.Client.Model.Common.LocalizationAttributes;
using Emby.WinInteropPlayer.Options.Enums;
using Emby.Web.GenericEdit;
using Emby.Web.GenericEdit.Common;
using Emby.Web.GenericEdit.Elements;
using MediaBrowser.Model.Attributes;
using Windows.Security.ExchangeActiveSyncProvisioning;
using Windows.System.Profile;

namespace Emby.WinInteropPlayer.Options.UI;

/// <summary>
/// WmpVideoOptions class.
/// </summary>
public sealed class WmpVideoOptions : EditableOptionsBase
{
    /// <summary>
    /// Stays false unless one of the two checks in the static constructor sets it.
    /// </summary>
    private static readonly bool IsXboxOne;

    static WmpVideoOptions()
    {
        // The two checks sit in separate try blocks, so a failure in the first still lets the
        // second run. Errors are written to the console and never stop type initialization.
        try
        {
            // The device form is lowered with ToLowerInvariant before the search for "one", so the
            // match ignores case.
            if (AnalyticsInfo.VersionInfo.DeviceFamily == "Windows.Xbox")
            {
                var id = AnalyticsInfo.DeviceForm;
                if (id != null && id.ToLowerInvariant().Contains("one"))
                {
                    IsXboxOne = true;
                }
            }
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex);
        }

        try
        {
            // This check does not look at the device family: any system product name containing
            // "one", in any case, sets the flag.
            var deviceInfo = new EasClientDeviceInformation().SystemProductName;
            if (deviceInfo != null && deviceInfo.ToLowerInvariant().Contains("one"))
            {
                IsXboxOne = true;
            }
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex);
        }

    }

    public WmpVideoOptions()
    {
        HeaderDecoding = new CaptionItem(PlayerResources.Decoding);

        HeaderHdr = new CaptionItem(PlayerResources.HDR);

        HeaderOutput = new CaptionItem(PlayerResources.Video_Output);

        HeaderAdvanced = new CaptionItem(PlayerResources.Advanced);

        BottomSpacer = new SpacerItem(SpacerSize.Medium);

        UnsupportedWarning = new StatusItem(String.Empty, Emby.Client.BasePlayer.PlayerResources.WARNING__This_option_is_unsupported__, ItemStatus.Warning);

        // Only the decoder mode depends on the device. Elsewhere it keeps the enum's default
        // value, as HdrSupport does, and DisableBandwidthLimit stays false.
        if (IsXboxOne)
        {
            VideoDecoderMode = WmpVideoDecoderMode.ForceSystemDecoder;
        }
        // Output formats default to 10-bit and NV12 on and BGRA8 and IYUV off, which matches the
        // Default__Yes and Default__No descriptions on those properties.
        VideoOutputAllow10bit = true;
        VideoOutputAllowBgra8 = false;
        VideoOutputAllowIyuv = false;
        VideoOutputAllowNv12 = true;
    }

    public CaptionItem HeaderDecoding { get; }


    [AutoPostBack("VideoDecoderMode")]
    [DisplayNameL("Video_Decoder_Mode", typeof(PlayerResources))]
    public WmpVideoDecoderMode VideoDecoderMode { get; set; }

    public CaptionItem HeaderHdr { get; }

    [AutoPostBack("HdrSupport")]
    [DisplayNameL("HDR_Support", typeof(PlayerResources))]
    public WmpHdrSupport HdrSupport { get; set; }

    public CaptionItem HeaderAdvanced { get; }

    [AutoPostBack("DisableBandwidthLimit")]
    [DisplayNameL("Disable_Server_Transcoding_for_High_Bitrate_Video", typeof(PlayerResources))]
    [DescriptionL("Xbox_has_problems_playing_certain_video_content_with_high_bitrates_", typeof(PlayerResources))]
    public bool DisableBandwidthLimit { get; set; }

    /// <summary>
    /// Shown only while DisableBandwidthLimit is true.
    /// </summary>
    [VisibleCondition("DisableBandwidthLimit", SimpleCondition.IsTrue)]
    public StatusItem UnsupportedWarning { get; }

    [AutoPostBack("VideoDecoderMode")]
    public CaptionItem HeaderOutput { get; }

    [DisplayNameL("Allow_10bit", typeof(PlayerResources))]
    [DescriptionL("Default__Yes", typeof(PlayerResources))]
    [AutoPostBack("VideoOutputAllow10bit")]
    public bool VideoOutputAllow10bit { get; set; }

    [AutoPostBack("VideoOutputAllowBgra8")]
    [DisplayNameL("Allow_BGRA8", typeof(PlayerResources))]
    [DescriptionL("Default__No", typeof(PlayerResources))]
    public bool VideoOutputAllowBgra8 { get; set; }

    [AutoPostBack("VideoOutputAllowIyuv")]
    [DisplayNameL("Allow_IYUV", typeof(PlayerResources))]
    [DescriptionL("Default__No", typeof(PlayerResources))]
    public bool VideoOutputAllowIyuv { get; set; }

    [DisplayNameL("Allow_nv12", typeof(PlayerResources))]
    [DescriptionL("Default__Yes", typeof(PlayerResources))]
    [AutoPostBack("VideoOutputAllowNv12")]
    public bool VideoOutputAllowNv12 { get; set; }

    public SpacerItem BottomSpacer { get; }

    #region Overrides

    public override string EditorTitle
    {
        get
        {
            return null;
        }
    }

    #endregion
}
