/*
 * Sorts compression into lossy, lossless or variable; Unknown has value 0, so it is the default.
 */
using Emby.Server.MediaEncoding.Codecs.Common.Attributes;
using Emby.Server.MediaEncoding.Codecs.Common.Helpers;
using MediaBrowser.Model.Attributes;

namespace Emby.Server.MediaEncoding.Codecs.Common.Enums
{
    public enum CompressionKinds
    {
        Unknown,
        Lossy,
        LossLess,
        Variable
    }
}
