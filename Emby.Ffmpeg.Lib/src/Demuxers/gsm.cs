/*
 * Describes a demuxer to its base class with a key, a description, one extension and one option
 * definition, and exposes the sample_rate option as a typed property over the shared Options
 * store.
 */
using System;

using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

using AV = Emby.Ffmpeg.Model.Enums.AvOptionFlags;
using OD = Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    [Serializable]
    public sealed class gsm : DemuxerBase
    {
        #region Constants

        private const AV ConstFlags1 = AV.Decoding;

        private const string ConstKey = "gsm";
        private const string ConstDescription = "raw GSM";

        #endregion

        #region Properties

        #region Extensions
        /// <summary>
        /// Reusing ConstKey makes "gsm" the only extension, so renaming the key also changes the
        /// extension.
        /// </summary>
        private static readonly string[] ConstExtensions =
        {
            ConstKey
        };
        #endregion

        /// <summary>
        /// sample_rate defaults to 8000, and only a minimum of 1 is passed.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OD.OptionDefInt("sample_rate", "", 8000, ConstFlags1, 1),
        };
        #endregion

        /// <summary>
        /// Every instance receives the same static definition collection.
        /// </summary>
        public gsm() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        #region Option Access Properties

        /// <summary>
        /// The key must match the definition name, and the 8000 here must be kept equal to the
        /// definition's default by hand.
        /// </summary>
        [global::System.ComponentModel.Description ("The sample_rate")]
        [global::System.ComponentModel.DefaultValue (8000)]
        public int? sample_rate { get { return Options.Int["sample_rate"]; } set { Options.Int["sample_rate"] = value; } }

        #endregion
    }
}
