/*
 * Declares a single-member enum that gives VP8 only a default level.
 */
using System.ComponentModel;
using MediaBrowser.Model.Attributes;

namespace Emby.Server.MediaEncoding.Codecs.Common.Enums
{
    public enum Vp8Levels
    {
        [Ordinal(0)]
        [Description("Default Level")]
        Vp8levelDefault = 0
    }
}
