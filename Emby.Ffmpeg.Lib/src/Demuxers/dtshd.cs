/*
 * Registers the raw DTS-HD demuxer with DemuxerBase under the key dtshd, with one file extension
 * and an empty option table, so no option properties exist.
 */
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

using System;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    /// <summary>
    /// dtshd (raw DTS-HD)
    /// </summary>
    [Serializable]
    public sealed class dtshd : DemuxerBase
    {
        #region Const/Static

        private const string ConstKey = @"dtshd";
        private const string ConstDescription = @"raw DTS-HD";

        /// <summary>
        /// Extension written as text equal to the key.
        /// </summary>
        private static readonly string[] ConstExtensions = new[]
        {
            @"dtshd"
        };

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
       
        #endregion

        #region Constructors

        public dtshd() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        #endregion

    }
}
