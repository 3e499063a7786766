/*
 * Registers the raw DTS demuxer with DemuxerBase and exposes its only option, raw_packet_size, as
 * a nullable int property. The property reads and writes the Int option collection under the same
 * name as its definition.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    /// <summary>
    /// dts (raw DTS)
    /// </summary>
    [Serializable]
    public sealed class dts : DemuxerBase
    {
        #region Const/Static
        
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;

        private const string ConstKey = @"dts";
        private const string ConstDescription = @"raw DTS";

        /// <summary>
        /// Reuses ConstKey, so the one extension is dts.
        /// </summary>
        private static readonly string[] ConstExtensions = new[]
        {
            ConstKey,
        };
        
        /// <summary>
        /// The definition's help text is empty; its default is 1024 and its range is 1 to
        /// int.MaxValue, so zero falls below the minimum.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt("raw_packet_size", @"", 1024, ConstFlags1, 1, int.MaxValue),

        };
                
        #endregion

        #region Constructors

        public dts() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {

        }

        #endregion

        #region Properties

        #region Get/Set Options
        /// <summary>
        /// The attribute's 1024 mirrors the definition's default.
        /// </summary>
        [Description(@"The raw_packet_size")]
        [DefaultValue(1024)]
        public int? raw_packet_size
        {
            get => Options.Int["raw_packet_size"];
            set => Options.Int["raw_packet_size"] = value;
        }
        #endregion

        #endregion
    }
}
