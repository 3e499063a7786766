/*
 * Registers the raw dvbsub demuxer with DemuxerBase and exposes its one option, raw_packet_size,
 * through an Int-collection property keyed by the definition's name. The option matches the one on
 * the dts demuxer, but this class passes no extensions.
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
    /// dvbsub (raw dvbsub)
    /// </summary>
    [Serializable]
    public sealed class dvbsub : DemuxerBase
    {
        #region Const/Static
        
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;

        private const string ConstKey = @"dvbsub";
        private const string ConstDescription = @"raw dvbsub";

        /// <summary>
        /// Empty, so no extension is passed to the base.
        /// </summary>
        private static readonly string[] ConstExtensions = new string[] { };
        
        /// <summary>
        /// Help text is empty; the default is 1024, the minimum 1 and the maximum int.MaxValue.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt("raw_packet_size", @"", 1024, ConstFlags1, 1, int.MaxValue),

        };
                
        #endregion

        #region Constructors

        public dvbsub() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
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
