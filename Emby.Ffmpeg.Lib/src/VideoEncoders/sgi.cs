/*
 * Describes the SGI image video encoder to the shared encoder base type: its key, description,
 * empty general and threading capabilities, no hardware devices, nine accepted pixel formats and
 * one integer option. The constructor hands these static values to the base class. The rle
 * property then reads and writes that option by name through the base option store.
 */
#pragma warning disable 1591

using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoEncoders
{
    [Serializable]
    public sealed class sgi : VideoEncoderBase
    {
        /// <summary>
        /// Marks the rle option as an encoding-time video parameter.
        /// </summary>
        const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.VideoParam;
        const String ConstKey = "sgi";
        const String ConstDescription = "SGI image";
        const GeneralCaps ConstGeneralCaps = GeneralCaps.None;
        const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        static readonly Emby.Ffmpeg.Model.Enums.HardwareDevice[] ConstHwDevices = new Emby.Ffmpeg.Model.Enums.HardwareDevice[] { };
        /// <summary>
        /// A PixelFormat pairs a color format with a byte order, so rgb48, rgba64 and gray16 each
        /// take two entries, one little-endian and one big-endian.
        /// </summary>
        static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[]
        {
            new PixelFormat(Emby.Media.Model.Enums.ColorFormats.rgb24, Endian.Unspecified),
            new PixelFormat(Emby.Media.Model.Enums.ColorFormats.rgba, Endian.Unspecified),
            new PixelFormat(Emby.Media.Model.Enums.ColorFormats.rgb48, Endian.LittleEndian),
            new PixelFormat(Emby.Media.Model.Enums.ColorFormats.rgb48, Endian.BigEndian),
            new PixelFormat(Emby.Media.Model.Enums.ColorFormats.rgba64, Endian.LittleEndian),
            new PixelFormat(Emby.Media.Model.Enums.ColorFormats.rgba64, Endian.BigEndian),
            new PixelFormat(Emby.Media.Model.Enums.ColorFormats.gray16, Endian.LittleEndian),
            new PixelFormat(Emby.Media.Model.Enums.ColorFormats.gray16, Endian.BigEndian),
            new PixelFormat(Emby.Media.Model.Enums.ColorFormats.gray, Endian.Unspecified),
        };
        
        public sgi() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions) { }

        /// <summary>
        /// This collection is shared by all instances. rle defaults to 1 and is bounded to 0..1, so
        /// it works as an on/off switch.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } =
            new OptionDefCollection()
            {
                new Emby.Ffmpeg.Model.Options.Definitions.OptionDefInt("rle", "Use run-length compression", 1, ConstFlags1, min:0, max:1),
            };

        /// <summary>Use run-length compression</summary>
        [System.ComponentModel.Description("Use run-length compression")]
        [System.ComponentModel.DefaultValue(1)]
        public Int32? rle
        {
            // The key must match the definition name "rle" above.
            get { return base.Options.Int["rle"]; }
            set { base.Options.Int["rle"] = value; }
        }
    }
}
