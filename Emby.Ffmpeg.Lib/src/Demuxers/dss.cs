/*
 * Registers the Digital Speech Standard demuxer with DemuxerBase under the key dss, passing one
 * file extension and an empty option table, so it has no option properties.
 */
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

using System;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    /// <summary>
    /// dss (Digital Speech Standard (DSS))
    /// </summary>
    [Serializable]
    public sealed class dss : DemuxerBase
    {
        #region Const/Static

        private const string ConstKey = @"dss";
        private const string ConstDescription = @"Digital Speech Standard (DSS)";

        /// <summary>
        /// The single extension, written out as text equal to the key.
        /// </summary>
        private static readonly string[] ConstExtensions = new[]
        {
            @"dss"
        };

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
       
        #endregion

        #region Constructors

        public dss() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        #endregion

    }
}
