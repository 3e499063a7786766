/*
 * Classifies compression as unknown, lossy, lossless or variable. Unknown is the implicit zero
 * default.
 */
namespace Emby.Media.Model.Enums
{
    public enum CompressionKinds
    {
        Unknown,
        Lossy,
        LossLess,
        Variable
    }
}
