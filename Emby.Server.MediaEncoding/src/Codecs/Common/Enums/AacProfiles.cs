/*
 * Names AAC object-type profiles as plain members with no attributes, so EnumExtensions lookups
 * return member names, null or empty lists for them.
 */
using Emby.Server.MediaEncoding.Codecs.Common.Helpers;

namespace Emby.Server.MediaEncoding.Codecs.Common.Enums
{
    public enum AacProfiles
    {
        AacObjectEld,
        AacObjectErlc,
        AacObjectHe,
        AacObjecthEPs,
        AacObjectLc,
        AacObjectLd,
        AacObjectLtp,
        AacObjectMain,
        AacObjectScalable,
        AacObjectSsr,
    }
}
