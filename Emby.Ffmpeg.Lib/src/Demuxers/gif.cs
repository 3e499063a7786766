/*
 * Describes the gif demuxer to the shared demuxer base. Its key, description, empty extension list
 * and four option definitions go to the base constructor. Typed properties then read and write the
 * same four options by name through the inherited Options store. Each definition's name string
 * must match the indexer key its property uses, or the property would address a different entry.
 */
using System;

using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

using AV = Emby.Ffmpeg.Model.Enums.AvOptionFlags;
using OD = Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    [Serializable]
    public sealed class gif : DemuxerBase
    {
        #region Constants

        /// <summary>
        /// Shared by all four definitions below, so each gif option carries the decoding flag.
        /// </summary>
        private const AV ConstFlags1 = AV.Decoding;

        private const string ConstKey = "gif";
        private const string ConstDescription = "CompuServe Graphics Interchange Format (GIF)";

        #endregion

        #region Properties

        #region Extensions
        private static readonly string[] ConstExtensions =
        {
        };
        #endregion

        /// <summary>
        /// Delays are in hundredths of a second, so the 100 * 60 upper bound on min_delay and
        /// default_delay is 6000, or 60 seconds, while max_gif_delay allows up to 65535. The third
        /// argument is the default and matches each property's DefaultValue attribute, for example
        /// 2 for min_delay.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OD.OptionDefInt("min_delay", "minimum valid delay between frames (in hundredths of second)", 2, ConstFlags1, 0, 100 * 60),
            new OD.OptionDefInt("max_gif_delay", "maximum valid delay between frames (in hundredths of seconds)", 65535, ConstFlags1, 0, 65535),
            new OD.OptionDefInt("default_delay", "default delay between frames (in hundredths of second)", 10, ConstFlags1, 0, 100 * 60),
            new OD.OptionDefBool("ignore_loop", "ignore loop setting (netscape extension)", true, "True", ConstFlags1),
        };
        #endregion

        public gif() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        #region Option Access Properties

        [global::System.ComponentModel.Description ("Minimum valid delay between frames (in hundredths of second)")]
        [global::System.ComponentModel.DefaultValue (2)]
        public int? min_delay { get { return Options.Int["min_delay"]; } set { Options.Int["min_delay"] = value; } }

        [global::System.ComponentModel.Description ("Maximum valid delay between frames (in hundredths of seconds)")]
        [global::System.ComponentModel.DefaultValue (65535)]
        public int? max_gif_delay { get { return Options.Int["max_gif_delay"]; } set { Options.Int["max_gif_delay"] = value; } }

        [global::System.ComponentModel.Description ("Default delay between frames (in hundredths of second)")]
        [global::System.ComponentModel.DefaultValue (10)]
        public int? default_delay { get { return Options.Int["default_delay"]; } set { Options.Int["default_delay"] = value; } }

        /// <summary>
        /// The boolean option goes through the separate Bool collection rather than Int, matching
        /// its OptionDefBool definition.
        /// </summary>
        [global::System.ComponentModel.Description ("Ignore loop setting (netscape extension)")]
        [global::System.ComponentModel.DefaultValue (true)]
        public bool? ignore_loop { get { return Options.Bool["ignore_loop"]; } set { Options.Bool["ignore_loop"] = value; } }

        #endregion
    }
}
