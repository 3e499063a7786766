/*
 * Adds an HEVC profile limit to the encoder parameter base, with its choices taken from the
 * attached encoder's supported profiles.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;
using Emby.Media.Model.Enums;
using Emby.Resources;
using MediaBrowser.Model.Attributes;

using HevcProfiles = Emby.Media.Model.Enums.HevcProfiles;
using HevcPresets = Emby.Media.Model.Enums.HevcPresets;
using MediaBrowser.Model.LocalizationAttributes;
namespace Emby.Server.MediaEncoding.Codecs.VideoCodecs.Parameters;



using Resources = Emby.Resources.Resources;
public abstract class EncoderParametersHevcBase : EncoderParametersBase
{
    /// <summary>
    /// Null before Initialize, since the cast of a null encoder stays null.
    /// </summary>
    protected VideoEncoderHevcBase VideoEncoder => (VideoEncoderHevcBase)base.VideoEncoder;

    /// <summary>
    /// Falls back to an empty array while no encoder is attached, so the ProfileLimit selector that
    /// names this property offers nothing.
    /// </summary>
    [Browsable(false)]
    public IEnumerable<HevcProfiles> SupportedProfiles => VideoEncoder?.SupportedProfiles ?? Array.Empty<HevcProfiles>();

    /// <summary>
    /// Null unless set; no code here assigns a default.
    /// </summary>
    [DisplayNameL(nameof(Resources.Encoding_Profile_Limit), typeof(Resources))]
    [DescriptionL(nameof(Resources.Sets_the_highest_allowed_encoding_profile_), typeof(Resources))]
    [SelectItemsSource(nameof(SupportedProfiles))]
    [IsAdvanced]
    public HevcProfiles? ProfileLimit { get; set; }
}
