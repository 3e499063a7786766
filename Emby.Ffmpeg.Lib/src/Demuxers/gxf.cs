/*
 * Registers the gxf demuxer with the base by key and description only. Its extension list and
 * option collection are both empty, so it defines no flags constant and exposes no option
 * properties.
 */
using System;

using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

using AV = Emby.Ffmpeg.Model.Enums.AvOptionFlags;
using OD = Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    [Serializable]
    public sealed class gxf : DemuxerBase
    {
        #region Constants


        private const string ConstKey = "gxf";
        private const string ConstDescription = "GXF (General eXchange Format)";

        #endregion

        #region Properties

        #region Extensions
        private static readonly string[] ConstExtensions =
        {
        };
        #endregion

        /// <summary>
        /// Left empty but still passed to the base, so the constructor receives a collection rather
        /// than null.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };
        #endregion

        public gxf() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }
    }
}
