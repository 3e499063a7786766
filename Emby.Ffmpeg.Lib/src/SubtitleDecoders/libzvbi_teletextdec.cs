/*
 * Describes the libzvbi teletext subtitle decoder and its ten options. The static constructor
 * builds one definition collection, which every instance shares and passes to SubtitleDecoderBase
 * together with the key, description and empty capability flags. Each typed property reads or
 * writes the base Options String or Int indexer under the same key as its definition. The
 * txt_format property converts between the stored integer and txt_formatEnum.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Options.Indexers;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.SubtitleDecoders
{
    [Serializable]
    public sealed class libzvbi_teletextdec: SubtitleDecoderBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Subtitles | AvOptionFlags.Decoding | AvOptionFlags.Filtering;
        private const string ConstKey = "libzvbi_teletextdec";
        private const string ConstDescription = "Libzvbi DVB teletext decoder";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.None;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        public libzvbi_teletextdec()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, OptionDefinitions)
        {
        }

        /// <summary>
        /// Runs once before any instance exists, so the base constructor never receives an unset
        /// OptionDefinitions.
        /// </summary>
        static libzvbi_teletextdec()
        {
            OptionDefCollection collection;
            collection = new OptionDefCollection();
            collection.Add(new OptionDefString("txt_page", "page numbers to decode, subtitle for subtitles, * for all", null, AvOptionFlags.Subtitles | AvOptionFlags.Decoding | AvOptionFlags.Filtering));
            // The int definitions take the default first and then the lower and upper limits. Here
            // the default is -1 and values may run from -1 to 87.
            collection.Add(new OptionDefInt("txt_default_region", "default G0 character set used for decoding", -1, AvOptionFlags.Subtitles | AvOptionFlags.Decoding | AvOptionFlags.Filtering, -1, 87));
            // Defined as an int limited to 0 or 1 rather than as a bool, with 1 as the default.
            collection.Add(new OptionDefInt("txt_chop_top", "discards the top teletext line", 1, AvOptionFlags.Subtitles | AvOptionFlags.Decoding | AvOptionFlags.Filtering, 0, 1));
            // The enum definition has a default of 0 ("bitmap"), allows 0 to 2, and lists the
            // named values. These indices must stay in step with the order of txt_formatEnum,
            // because the property casts between the two.
            collection.Add(new OptionDefEnum("txt_format", "format of the subtitles (bitmap or text or ass)", 0, AvOptionFlags.Subtitles | AvOptionFlags.Decoding | AvOptionFlags.Filtering, 0, 2, null, new EnumValueCollection
            {

                { 0, "bitmap", null, AvOptionFlags.Subtitles | AvOptionFlags.Decoding | AvOptionFlags.Filtering },
                { 1, "text", null, AvOptionFlags.Subtitles | AvOptionFlags.Decoding | AvOptionFlags.Filtering },
                { 2, "ass", null, AvOptionFlags.Subtitles | AvOptionFlags.Decoding | AvOptionFlags.Filtering }
            }));
            // Both bitmap offsets, txt_left and txt_top, default to 0 and are limited to 0 through
            // 65535.
            collection.Add(new OptionDefInt("txt_left", "x offset of generated bitmaps", 0, AvOptionFlags.Subtitles | AvOptionFlags.Decoding | AvOptionFlags.Filtering, 0, 65535));
            collection.Add(new OptionDefInt("txt_top", "y offset of generated bitmaps", 0, AvOptionFlags.Subtitles | AvOptionFlags.Decoding | AvOptionFlags.Filtering, 0, 65535));
            collection.Add(new OptionDefInt("txt_chop_spaces", "chops leading and trailing spaces from text", 1, AvOptionFlags.Subtitles | AvOptionFlags.Decoding | AvOptionFlags.Filtering, 0, 1));
            // The lower limit and the default are both -1, and null is passed where the other
            // definitions give an upper limit.
            collection.Add(new OptionDefInt("txt_duration", "display duration of teletext pages in msecs", -1, AvOptionFlags.Subtitles | AvOptionFlags.Decoding | AvOptionFlags.Filtering, -1, null));
            collection.Add(new OptionDefInt("txt_transparent", "force transparent background of the teletext", 0, AvOptionFlags.Subtitles | AvOptionFlags.Decoding | AvOptionFlags.Filtering, 0, 1));
            // Opacity defaults to -1 and is limited to -1 through 255.
            collection.Add(new OptionDefInt("txt_opacity", "set opacity of the transparent background", -1, AvOptionFlags.Subtitles | AvOptionFlags.Decoding | AvOptionFlags.Filtering, -1, 255));
            OptionDefinitions = collection;
        }

        public static OptionDefCollection OptionDefinitions { get; }
        [Description("Page numbers to decode, subtitle for subtitles, * for all")]
        [DefaultValue(null)]
        public string txt_page { get => (string)base.Options.String["txt_page"]; set => base.Options.String["txt_page"] = value; }
        /// <summary>
        /// As with the other int properties, the getter casts whatever the Int indexer holds for
        /// this key to int?, and the setter stores the value under the same key.
        /// </summary>
        [Description("Default G0 character set used for decoding")]
        [DefaultValue(-1)]
        public int? txt_default_region { get => (int?)base.Options.Int["txt_default_region"]; set => base.Options.Int["txt_default_region"] = value; }
        [Description("Discards the top teletext line")]
        [DefaultValue(1)]
        public int? txt_chop_top { get => (int?)base.Options.Int["txt_chop_top"]; set => base.Options.Int["txt_chop_top"] = value; }
        /// <summary>
        /// The value is stored as an int under "txt_format". Setting txt_formatEnum.text stores 1,
        /// and a stored 2 reads back as txt_formatEnum.ass.
        /// </summary>
        [Description("Format of the subtitles (bitmap or text or ass)")]
        [DefaultValue(0)]
        public txt_formatEnum? txt_format { get => (txt_formatEnum?)base.Options.Int["txt_format"]; set => base.Options.Int["txt_format"] = (int?)value; }
        [Description("X offset of generated bitmaps")]
        [DefaultValue(0)]
        public int? txt_left { get => (int?)base.Options.Int["txt_left"]; set => base.Options.Int["txt_left"] = value; }
        [Description("Y offset of generated bitmaps")]
        [DefaultValue(0)]
        public int? txt_top { get => (int?)base.Options.Int["txt_top"]; set => base.Options.Int["txt_top"] = value; }
        [Description("Chops leading and trailing spaces from text")]
        [DefaultValue(1)]
        public int? txt_chop_spaces { get => (int?)base.Options.Int["txt_chop_spaces"]; set => base.Options.Int["txt_chop_spaces"] = value; }
        [Description("Display duration of teletext pages in msecs")]
        [DefaultValue(-1)]
        public int? txt_duration { get => (int?)base.Options.Int["txt_duration"]; set => base.Options.Int["txt_duration"] = value; }
        [Description("Force transparent background of the teletext")]
        [DefaultValue(0)]
        public int? txt_transparent { get => (int?)base.Options.Int["txt_transparent"]; set => base.Options.Int["txt_transparent"] = value; }
        [Description("Set opacity of the transparent background")]
        [DefaultValue(-1)]
        public int? txt_opacity { get => (int?)base.Options.Int["txt_opacity"]; set => base.Options.Int["txt_opacity"] = value; }

        /// <summary>
        /// The members take the implicit values 0, 1 and 2, which match the value table in the
        /// static constructor. Inserting or reordering members would change which stored number
        /// each name maps to.
        /// </summary>
        public enum txt_formatEnum
        {
            [Description("The bitmap value")]
            bitmap,
            [Description("The text value")]
            text,
            [Description("The ass value")]
            ass
        }
    }
}
