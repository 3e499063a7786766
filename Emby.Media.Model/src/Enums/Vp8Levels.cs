/*
 * Declares a single VP8 level, the default, with ordinal 0 and a description.
 */
using System.ComponentModel;
using MediaBrowser.Model.Attributes;

namespace Emby.Media.Model.Enums;

/// <summary>
/// https://tools.ietf.org/html/rfc6386
/// </summary>
public enum Vp8Levels
{
    [Ordinal(0)]
    [Description("Default Level")]
    Vp8levelDefault = 0
}
