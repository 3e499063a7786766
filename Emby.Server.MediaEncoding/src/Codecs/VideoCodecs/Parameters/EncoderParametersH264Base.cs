/*
 * Adds an H.264 profile limit to the encoder parameter base, offering as choices the profiles of
 * the attached encoder, which it reads through a cast of the base encoder property.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;
using Emby.Media.Model.Enums;
using Emby.Resources;
using MediaBrowser.Model.Attributes;
using MediaBrowser.Model.LocalizationAttributes;

using AvcProfiles = Emby.Media.Model.Enums.AvcProfiles;
using AvcPresets = Emby.Media.Model.Enums.AvcPresets;
namespace Emby.Server.MediaEncoding.Codecs.VideoCodecs.Parameters;



using Resources = Emby.Resources.Resources;
public abstract class EncoderParametersH264Base : EncoderParametersBase
{
    /// <summary>
    /// Null before Initialize, since the cast of a null encoder stays null.
    /// </summary>
    protected VideoEncoderH264Base VideoEncoder => (VideoEncoderH264Base)base.VideoEncoder;

    /// <summary>
    /// Yields an empty array before Initialize attaches an encoder, so ProfileLimit then has
    /// nothing to choose from.
    /// </summary>
    [Browsable(false)]
    public IEnumerable<AvcProfiles> SupportedProfiles => VideoEncoder?.SupportedProfiles ?? Array.Empty<AvcProfiles>();

    /// <summary>
    /// Stays null unless set, since nothing here assigns it.
    /// </summary>
    [DisplayNameL(nameof(Resources.Encoding_Profile_Limit), typeof(Resources))]
    [DescriptionL(nameof(Resources.Sets_the_highest_allowed_encoding_profile_), typeof(Resources))]
    [SelectItemsSource(nameof(SupportedProfiles))]
    [IsAdvanced]
    public AvcProfiles? ProfileLimit { get; set; }
}
