/*
 * Registers the CRI HCA demuxer with the base by key, description and one extension, hca. With an
 * empty option collection it needs no flags constant and offers no option properties.
 */
using System;

using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

using AV = Emby.Ffmpeg.Model.Enums.AvOptionFlags;
using OD = Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    [Serializable]
    public sealed class hca : DemuxerBase
    {
        #region Constants


        private const string ConstKey = "hca";
        private const string ConstDescription = "CRI HCA";

        #endregion

        #region Properties

        #region Extensions
        /// <summary>
        /// Written as a literal rather than ConstKey, though both hold "hca".
        /// </summary>
        private static readonly string[] ConstExtensions =
        {
            "hca"
        };
        #endregion

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };
        #endregion

        public hca() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }
    }
}
