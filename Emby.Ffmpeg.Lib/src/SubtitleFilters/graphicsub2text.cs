/*
 * Describes an OCR subtitle filter keyed "graphicsub2text" that takes bitmap subtitles on one
 * input pin and emits ASS subtitles on one output pin. The static constructor builds the pin
 * arrays and the option definition table once. The instance constructor hands them, with the
 * constant key, description and capability flags, to SubtitleFilterBase. Each typed property reads
 * and writes the inherited Options store under the same key its definition uses, so the property
 * names, the enums and the definition table must stay in step.
 */
using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.SubtitleFilters
{
    [Serializable]
    public sealed class graphicsub2text : SubtitleFilterBase
    {
        #region enums

        /// <summary>
        /// Members 0, 1 and 2 mirror the ocrModes entries in the static constructor, whose bounds 0
        /// and 2 span exactly these members. A new mode therefore needs a member, a collection
        /// entry and a raised upper bound.
        /// </summary>
        public enum ocr_modeEnum
        {
            [Description("Classic tesseract ocr")]
            tesseract = 0,

            [Description("Lstm (ML based)")]
            lstm = 1,

            [Description("Use both models combined")]
            both = 2,
        }

        /// <summary>
        /// Each member is a distinct power of two, so members can be OR-ed together, e.g. bold |
        /// italic = 12. Member names match the strings in recognizeFlags.
        /// </summary>
        [Flags]
        public enum recognizeEnum
        {
            [Description("No flag is set")]
            none = 0,

            [Description("Horizontal alignment")]
            halign = 1,

            [Description("Vertical alignment")]
            valign = 2,

            [Description("Font bold")]
            bold = 4,

            [Description("Font italic")]
            italic = 8,

            [Description("Font underline")]
            underline = 16,

            [Description("Font name")]
            font = 32,

            [Description("Font size")]
            fontsize = 64,

            [Description("Font color")]
            color = 128,

            [Description("Outline color")]
            outlinecolor = 256,
        }

        #endregion enums

        /// <summary>
        /// Shared by every option, enum value and flag value below, marking each as a filtering
        /// setting for subtitles.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Filtering | AvOptionFlags.Subtitles;
        private const string ConstKey = "graphicsub2text";
        private const string ConstDescription = "Convert graphical subtitles to text subtitles via OCR";
        private static readonly InputPin[] ConstInputs;
        private static readonly OutputPin[] ConstOutputs;
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        /// <summary>
        /// Relies on the static constructor having filled ConstInputs, ConstOutputs and
        /// OptionDefinitions; C# runs a static constructor before the first instance is created.
        /// </summary>
        public graphicsub2text()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; }

        [Description("Delay output when duration is unknown")]
        [DefaultValue(false)]
        public bool? delay_when_no_duration { get => Options.Bool["delay_when_no_duration"]; set => Options.Bool["delay_when_no_duration"] = value; }

        [Description("Save processed bitmaps as .ppm")]
        [DefaultValue(false)]
        public bool? dump_bitmaps { get => Options.Bool["dump_bitmaps"]; set => Options.Bool["dump_bitmaps"] = value; }

        /// <summary>
        /// The attribute default 1 matches the definition's default, which lies between the
        /// trailing arguments 0.2 and 5 passed to OptionDefDouble.
        /// </summary>
        [Description("Font size adjustment factor")]
        [DefaultValue(1)]
        public double? font_size_factor { get => Options.Double["font_size_factor"]; set => Options.Double["font_size_factor"] = value; }

        [Description("Ocr language")]
        [DefaultValue(null)]
        public string language { get => Options.String["language"]; set => Options.String["language"] = value; }

        /// <summary>
        /// The cast from the stored int is unchecked in C#, so a stored 3 would come back as an
        /// unnamed ocr_modeEnum value rather than throw.
        /// </summary>
        [Description("Set ocr mode")]
        [DefaultValue(0)]
        public ocr_modeEnum? ocr_mode { get => (ocr_modeEnum?)Options.Int["ocr_mode"]; set => Options.Int["ocr_mode"] = (int?)value; }

        [Description("Reduce colors, remove outlines")]
        [DefaultValue(true)]
        public bool? preprocess_images { get => Options.Bool["preprocess_images"]; set => Options.Bool["preprocess_images"] = value; }

        /// <summary>
        /// Converts between the flag enum and the option's string form through ParseAsFlags and
        /// ToFlagsString, so both helpers must agree on the recognizeFlags names.
        /// </summary>
        [Description("Detect fonts, styles and colors")]
        [DefaultValue(null)]
        public recognizeEnum? recognize { get => Options.Flags["recognize"].ParseAsFlags<recognizeEnum>(); set => Options.Flags["recognize"] = value.ToFlagsString(); }

        /// <summary>
        /// Has no DefaultValue attribute; its definition still registers null as the default.
        /// </summary>
        [Description("Path to tesseract data")]
        public string tessdata_path { get => Options.String["tessdata_path"]; set => Options.String["tessdata_path"] = value; }

        static graphicsub2text()
        {
            // Index 0, named "default", is the only input, and Bitmap is its only accepted
            // subtitle format.
            ConstInputs = new InputPin[] { new SubtitleInputPin("default", 0, new[] { SubtitleFormats.Bitmap }) };
            ConstOutputs = new OutputPin[] { new SubtitleOutputPin("default", 0, new[] { SubtitleFormats.Ass }) };

            var optionDefinitions = new OptionDefCollection();
            // Boolean definitions pass the default both as a value and as text (false with
            // "False"). These must agree with each other and with the property's DefaultValue
            // attribute.
            optionDefinitions.Add(new OptionDefBool("delay_when_no_duration", "delay output when duration is unknown", false, "False", ConstFlags1));
            optionDefinitions.Add(new OptionDefBool("dump_bitmaps", "save processed bitmaps as .ppm", false, "False", ConstFlags1));
            optionDefinitions.Add(new OptionDefDouble("font_size_factor", "font size adjustment factor", 1, ConstFlags1, 0.2, 5));
            optionDefinitions.Add(new OptionDefString("language", "ocr language", null, ConstFlags1));

            var ocrModes = new EnumValueCollection();
            ocrModes.Add(0, "tesseract", "classic tesseract ocr", ConstFlags1);
            ocrModes.Add(1, "lstm", "lstm (ML based)", ConstFlags1);
            ocrModes.Add(2, "both", "use both models combined", ConstFlags1);
            optionDefinitions.Add(new OptionDefEnum("ocr_mode", "set ocr mode", 0, ConstFlags1, 0, 2, null, ocrModes));

            optionDefinitions.Add(new OptionDefBool("preprocess_images", "reduce colors, remove outlines", true, "True", ConstFlags1));

            var recognizeFlags = new FlagValueCollection();
            recognizeFlags.Add("none", "no format detection", ConstFlags1);
            recognizeFlags.Add("halign", "horizontal alignment", ConstFlags1);
            recognizeFlags.Add("valign", "vertical alignment", ConstFlags1);
            recognizeFlags.Add("bold", "font bold", ConstFlags1);
            recognizeFlags.Add("italic", "font italic", ConstFlags1);
            recognizeFlags.Add("underline", "font underline", ConstFlags1);
            recognizeFlags.Add("font", "font name", ConstFlags1);
            recognizeFlags.Add("fontsize", "font size", ConstFlags1);
            recognizeFlags.Add("color", "font color", ConstFlags1);
            recognizeFlags.Add("outlinecolor", "outline color", ConstFlags1);
            // Its "none" entry corresponds to recognizeEnum value 0, and the remaining names
            // follow the enum's order.
            optionDefinitions.Add(new OptionDefFlags("recognize", "detect fonts, styles and colors", null, ConstFlags1, recognizeFlags));

            optionDefinitions.Add(new OptionDefString("tessdata_path", "path to tesseract data", null, ConstFlags1));
            OptionDefinitions = optionDefinitions;
        }
    }
}
