/*
 * Describes the bluray input protocol with three decode-only integer options, playlist, angle and
 * chapter. Each is exposed as a nullable property that reads and writes the base class's
 * Options.Int store under the same string key as its definition.
 */
using System;
using Emby.Ffmpeg.Model.Features.Protocols;
using Emby.Ffmpeg.Model.Options.Collections;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Enums;

namespace Emby.Ffmpeg.Lib.InputProtocols
{
    [Serializable]
    public sealed class bluray : InputProtocolBase
    {
        static readonly string[] ConstDefaultWhiteList = new string[]
        {
        };

        const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;

        const string ConstKey = "bluray";
        const string ConstDescription = null;

        public bluray() : base(ConstKey, ConstDescription, ConstDefaultWhiteList, OptionDefinitions)
        {
        }

        /// <summary>
        /// The definition descriptions are empty strings, and only the Description attributes on
        /// the properties carry text. The ranges are playlist -1 to 99999, angle 0 to 254 and
        /// chapter 1 to 65534.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt("playlist","", -1, ConstFlags1, -1, 99999),
            new OptionDefInt("angle","", 0, ConstFlags1, 0, 254),
            new OptionDefInt("chapter","", 1, ConstFlags1, 1, 65534)
        };

        /// <summary>
        /// Mirrors the default of -1 in the playlist definition above, so change both together.
        /// </summary>
        [Description("The playlist"), DefaultValue(-1)]
        public int? playlist
        {
            get { return Options.Int["playlist"]; }
            set { Options.Int["playlist"] = value; }
        }

        [Description("The angle"), DefaultValue(0)]
        public int? angle
        {
            get { return Options.Int["angle"]; }
            set { Options.Int["angle"] = value; }
        }

        [Description("The chapter"), DefaultValue(1)]
        public int? chapter
        {
            get { return Options.Int["chapter"]; }
            set { Options.Int["chapter"] = value; }
        }

    }
}
