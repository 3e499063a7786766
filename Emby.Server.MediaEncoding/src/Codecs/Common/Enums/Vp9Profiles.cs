/*
 * Enumerates the four VP9 profiles, each with a description, an ordinal and details text stating
 * its color depth and chroma subsampling.
 */
using System.ComponentModel;
using MediaBrowser.Model.Attributes;

namespace Emby.Server.MediaEncoding.Codecs.Common.Enums
{
    public enum Vp9Profiles
    {
        [Description("Profile 0")]
        [Ordinal(10)]
        [Details("Color depth: 8 bit/sample, chroma subsampling: 4:2:0")]
        Vp9Profile0 = 0,

        /// <summary>
        /// Ordinals step by ten from 10. Odd profiles add 4:2:2 and 4:4:4 subsampling to the 4:2:0
        /// of the even profile before them.
        /// </summary>
        [Description("Profile 1")]
        [Ordinal(20)]
        [Details("Color depth: 8 bit, chroma subsampling: 4:2:0, 4:2:2, 4:4:4")]
        Vp9Profile1 = 1,

        [Description("Profile 2")]
        [Ordinal(30)]
        [Details("Color depth: 10–12 bit, chroma subsampling: 4:2:0")]
        Vp9Profile2 = 2,

        [Description("Profile 3")]
        [Ordinal(40)]
        [Details("Color depth: 10–12 bit, chroma subsampling: 4:2:0, 4:2:2, 4:4:4")]
        Vp9Profile3 = 3
    }
}
