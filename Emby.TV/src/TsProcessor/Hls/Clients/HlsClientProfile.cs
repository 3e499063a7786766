/*
 * Holds the HLS protocol version a client supports, which defaults to version 3 when the
 * parameterless constructor is used.
 */
using System;
using Emby.Hls.Model.Playlists.Enums;

namespace Emby.TV.TsProcessor.Hls.Clients;

[Serializable]
public class HlsClientProfile
{
    public HlsClientProfile(HlsVersion supportedHlsVersion)
    {
        SupportedHlsVersion = supportedHlsVersion;
    }

    public HlsClientProfile()
    {
        SupportedHlsVersion = HlsVersion.Version3;
    }

    public HlsVersion SupportedHlsVersion { get; set; }
}
