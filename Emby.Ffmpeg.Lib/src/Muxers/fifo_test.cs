/*
 * Describes the "fifo_test" muxer and the three options it accepts. Two integer properties and one
 * boolean property read and write the inherited Options store by keys matching their names. The
 * static OptionDefinitions list declares the same keys through nameof, with Encoding flags and
 * defaults of 0, 0 and true. The constructor passes that single shared list to MuxerBase. Unlike
 * the fifo definitions, neither integer definition here declares a minimum, so the definitions do
 * not exclude negative values.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using System;
using System.ComponentModel;
namespace Emby.Ffmpeg.Lib.Muxers
{
    /// <summary>
    ///     fifo_test.cs
    /// </summary>
    [Serializable]
    public sealed class fifo_test : MuxerBase
    {
        /// <summary>
        ///     fifo_test
        /// </summary>
        public fifo_test()
            : base (
                key: ConstKey, description:ConstDescription, extensions:ConstExtensions, mimeType:ConstMimeType,
                videoCodec: ConstVideoCodec, audioCodec: ConstAudioCodec, subtitleCodec: ConstSubtitleCodec,
                optionDefinitions: OptionDefinitions)
        { }


        /// <summary>
        ///     write_header() return value
        /// </summary>
        [Description("Write_header() return value")]
        [DefaultValue(0)]
        public int? write_header_ret { get => Options.Int["write_header_ret"]; set => Options.Int["write_header_ret"] = value; }

        /// <summary>
        ///     write_trailer() return value
        /// </summary>
        [Description("Write_trailer() return value")]
        [DefaultValue(0)]
        public int? write_trailer_ret { get => Options.Int["write_trailer_ret"]; set => Options.Int["write_trailer_ret"] = value; }

        /// <summary>
        ///     print summary when deinitializing muxer
        /// </summary>
        [Description("Print summary when deinitializing muxer")]
        [DefaultValue(true)]
        public bool? print_deinit_summary { get => Options.Bool["print_deinit_summary"]; set => Options.Bool["print_deinit_summary"] = value; }


        // ReSharper disable FieldCanBeMadeReadOnly.Local
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding;
        /// <summary>
        /// This key is the name given to MuxerBase. The three option keys in the list below come
        /// from the property names through nameof.
        /// </summary>
        private const string ConstKey = "fifo_test";
        private const string ConstDescription = "Fifo test muxer";
        /// <summary>
        /// Empty extensions and a null MIME type mean no file type is attached to this muxer.
        /// </summary>
        private static readonly string[] ConstExtensions = {};
        private const string ConstMimeType = null;
        /// <summary>
        /// The three codec fields have no initializer, so they hold null and no stream type is
        /// declared.
        /// </summary>
        private static readonly Media.Model.Enums.VideoMediaTypes? ConstVideoCodec;
        private static readonly Media.Model.Enums.AudioMediaTypes? ConstAudioCodec;
        private static readonly Media.Model.Enums.SubtitleMediaTypes? ConstSubtitleCodec;
        // ReSharper restore FieldCanBeMadeReadOnly.Local


        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
		{
		    new OptionDefInt(key: nameof(write_header_ret), description:"write_header() return value", defaultValue: 0, flags: ConstFlags1),
		    new OptionDefInt(key: nameof(write_trailer_ret), description:"write_trailer() return value", defaultValue: 0, flags: ConstFlags1),
		    new OptionDefBool(key: nameof(print_deinit_summary), description:"print summary when deinitializing muxer", defaultValue: true, defaultValueText:"True", flags: ConstFlags1),
        };


    }
}
