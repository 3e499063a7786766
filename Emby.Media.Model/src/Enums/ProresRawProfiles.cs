/*
 * Lists the two ProRes RAW profiles, each with a display name, aliases, a lowercase Value token,
 * and an Ordinal that places RAW (10) below RAW HQ (20).
 */
using System.ComponentModel;
using Emby.Media.Model.Attributes;
using MediaBrowser.Model.Attributes;

namespace Emby.Media.Model.Enums;

public enum ProresRawProfiles
{
    [Description("RAW")]
    [Aliases("raw")]
    [Value("raw")]
    [Ordinal(10)]
    [Details("Apple ProRes RAW — standard quality raw sensor data encoding.")]
    ProresRawProfileRaw = 0,

    /// <summary>
    /// Unlike RAW, its aliases include both the spaced display form and the underscore token
    /// raw_hq.
    /// </summary>
    [Description("RAW HQ")]
    [Aliases("RAW HQ", "raw_hq")]
    [Value("raw_hq")]
    [Ordinal(20)]
    [Details("Apple ProRes RAW HQ — high quality raw sensor data encoding.")]
    ProresRawProfileRawHq = 1
}
