/*
 * Registers the DV demuxer with DemuxerBase under the key dv, passing an empty option table and
 * two file extensions.
 */
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

using System;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    /// <summary>
    /// dv (DV (Digital Video))
    /// </summary>
    [Serializable]
    public sealed class dv : DemuxerBase
    {
        #region Const/Static

        private const string ConstKey = @"dv";
        private const string ConstDescription = @"DV (Digital Video)";

        /// <summary>
        /// Two extensions: the key itself, dv, and dif.
        /// </summary>
        private static readonly string[] ConstExtensions = new[]
        {
            ConstKey,
            @"dif",
        };

        /// <summary>
        /// Empty table, so this class defines no option properties.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
       
        #endregion

        #region Constructors

        public dv() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        #endregion

    }
}
