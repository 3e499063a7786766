/*
 * Registers the flv decoder's fixed description with VideoDecoderBase. That description is its key
 * and text, two capability flags, no threading capability, no hardware devices, yuv420p as the one
 * output format and an empty option collection shared by all instances.
 */
using System.Collections.Generic;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    //
    // Summary:
    //     FLV / Sorenson Spark / Sorenson H.263 (Flash Video) (flv) (decoders: flv )
    [System.Serializable]
    public sealed class flv : Emby.Ffmpeg.Model.Features.Decoders.VideoDecoderBase
    {
        private const string ConstKey = "flv";

        private const string ConstDescription = "FLV / Sorenson Spark / Sorenson H.263 (Flash Video)";

        /// <summary>
        /// Bitwise OR of two flag values, so the result carries both DrawHorizBand and DR1; the
        /// constructor builds the same combination again when it creates the nullable value for the
        /// base.
        /// </summary>
        private const Emby.Ffmpeg.Model.Enums.GeneralCaps ConstGeneralCaps = Emby.Ffmpeg.Model.Enums.GeneralCaps.DrawHorizBand | Emby.Ffmpeg.Model.Enums.GeneralCaps.DR1;

        private const Emby.Ffmpeg.Model.Enums.ThreadingCaps ConstThreadingCaps = Emby.Ffmpeg.Model.Enums.ThreadingCaps.None;

        private static readonly Emby.Ffmpeg.Model.Enums.HardwareDevice[] ConstHwDevices = new Emby.Ffmpeg.Model.Enums.HardwareDevice[0];

        /// <summary>
        /// One declared output format, yuv420p with unspecified endianness.
        /// </summary>
        private static readonly Emby.Media.Model.Types.PixelFormat[] ConstPixelFormats = new Emby.Media.Model.Types.PixelFormat[1]
        {
            new Emby.Media.Model.Types.PixelFormat(Emby.Media.Model.Enums.ColorFormats.yuv420p, Emby.Media.Model.Enums.Endian.Unspecified)
        };

        //
        // Summary:
        //     Options that can be applied to this decoder (null options allowed)
        public static Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection OptionDefinitions { get; } = new Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection();

        /// <summary>
        /// The caps are wrapped explicitly in Nullable and the arrays cast to IEnumerable, so the
        /// base receives nullable capability values and plain sequences; the static arrays are
        /// already initialized when this runs.
        /// </summary>
        public flv()
            : base("flv", "FLV / Sorenson Spark / Sorenson H.263 (Flash Video)", new System.Nullable<Emby.Ffmpeg.Model.Enums.GeneralCaps>(Emby.Ffmpeg.Model.Enums.GeneralCaps.DrawHorizBand | Emby.Ffmpeg.Model.Enums.GeneralCaps.DR1), new System.Nullable<Emby.Ffmpeg.Model.Enums.ThreadingCaps>(Emby.Ffmpeg.Model.Enums.ThreadingCaps.None), (System.Collections.Generic.IEnumerable<Emby.Ffmpeg.Model.Enums.HardwareDevice>)ConstHwDevices, (System.Collections.Generic.IEnumerable<Emby.Media.Model.Types.PixelFormat>)ConstPixelFormats, OptionDefinitions)
        {
        }
    }
}
