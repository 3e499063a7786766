/*
 * Registers the hcom demuxer with the base using only its key and description. The extension list
 * and the option collection are both empty, so the type has no flags constant and no option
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
    public sealed class hcom : DemuxerBase
    {
        #region Constants


        private const string ConstKey = "hcom";
        private const string ConstDescription = "Macintosh HCOM";

        #endregion

        #region Properties

        #region Extensions
        private static readonly string[] ConstExtensions =
        {
        };
        #endregion

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };
        #endregion

        /// <summary>
        /// Takes no arguments; every value passed to the base is a static member of this type.
        /// </summary>
        public hcom() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }
    }
}
