/*
 * Common base for video codecs. It reports the video kind and a media type name, and it holds
 * optional size limits and alignments, the supported color formats, and a read-only list of
 * profile and level information fixed at construction. When no maximum bit rate has been set, the
 * getter falls back to the highest bit rate allowed by any level in that list.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using MediaBrowser.Model.Serialization;

namespace Emby.Server.MediaEncoding.Codecs.VideoCodecs;

public abstract class VideoCodecBase : CodecBase
{
    /// <mediabrowser.name>Codec Device</mediabrowser.name>
    /// <mediabrowser.description>Provides some information about the underlying device</mediabrowser.description>
    public ICodecDeviceInfo CodecDeviceInfo { get; }

    protected VideoCodecBase(IList<ProfileLevelInformation> profileAndLevelInformation, ICodecDeviceInfo codecDeviceInfo)
    {
        CodecDeviceInfo = codecDeviceInfo;
        // A null list becomes an empty collection, so later Count and Max calls never see null.
        // ReadOnlyCollection wraps the passed list rather than copying it, so later changes the
        // caller makes to that list still show through.
        ProfileAndLevelInformation = new ReadOnlyCollection<ProfileLevelInformation>(profileAndLevelInformation ?? new List<ProfileLevelInformation>());
    }

    public override CodecKinds CodecKind => CodecKinds.Video;

    public override string MediaTypeName => VideoMediaType.GetDescription();

    public abstract VideoMediaTypes VideoMediaType { get; }

    public virtual int? MinWidth { get; set; }

    public virtual int? MaxWidth { get; set; }

    public virtual int? MinHeight { get; set; }

    public virtual int? MaxHeight { get; set; }

    public virtual int? WidthAlignment { get; set; }

    public virtual int? HeightAlignment { get; set; }

    public override BitRate? MaxBitRate
    {
        get
        {
            // Example: with no explicit value and levels allowing 10, 20 and 40 Mbit/s, the getter
            // returns 40 Mbit/s. An explicitly set value wins even when it is lower.
            if (!base.MaxBitRate.HasValue && ProfileAndLevelInformation?.Count > 0)
            {
                return ProfileAndLevelInformation.Max(e => e.Level.MaxBitRate);
            }

            return base.MaxBitRate;
        }
        set => base.MaxBitRate = value;
    }

    /// <mediabrowser.name>ColorFormats</mediabrowser.name>
    /// <mediabrowser.description>Supported Color Formats</mediabrowser.description>
    public abstract IReadOnlyList<ColorFormats> SupportedColorFormats { get; protected set; }

    /// <summary>
    /// Builds a new list of description strings on each access, and returns null when no color
    /// formats are set.
    /// </summary>
    public IReadOnlyList<string> SupportedColorFormatStrings => SupportedColorFormats?.Select(e => e.GetDescription()).ToList();

    /// <summary>
    /// The attribute keeps this list out of data-member serialization.
    /// </summary>
    [IgnoreDataMember]
    public IReadOnlyList<ProfileLevelInformation> ProfileAndLevelInformation { get; }
}
