/*
 * Registers the Delphine Software International CIN demuxer with DemuxerBase under the key dsicin,
 * with no file extensions and an empty option table, so it exposes no settable options.
 */
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

using System;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    /// <summary>
    /// dsicin (Delphine Software International CIN)
    /// </summary>
    [Serializable]
    public sealed class dsicin : DemuxerBase
    {
        #region Const/Static

        private const string ConstKey = @"dsicin";
        private const string ConstDescription = @"Delphine Software International CIN";

        /// <summary>
        /// Empty, so no extension is passed to the base.
        /// </summary>
        private static readonly string[] ConstExtensions = new string[] { };

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
       
        #endregion

        #region Constructors

        public dsicin() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        #endregion

    }
}
