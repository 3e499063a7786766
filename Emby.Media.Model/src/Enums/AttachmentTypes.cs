using System.ComponentModel;

namespace Emby.Media.Model.Enums
{
    /// <summary>
    /// Kinds of attachment streams; fonts are told apart by codec name or file extension.
    /// </summary>
    public enum AttachmentTypes
    {
        [Description("Unknown attachment")]
        Unknown = 0,

        [Description("TrueType font")]
        ttf = 1,

        [Description("OpenType font")]
        otf = 2,
    }
}
