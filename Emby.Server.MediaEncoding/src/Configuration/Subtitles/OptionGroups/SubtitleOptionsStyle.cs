/*
 * Holds the user's subtitle style overrides for burned-in subtitles as an editable options form.
 * Labels, value limits and visibility rules for each field come from the attributes on its
 * property. GetStyleOverrides turns the properties that are set into a comma-separated list of
 * Name=value pairs using ASS style field names, and returns null when nothing is set. Unset
 * nullable properties emit nothing, so only explicit choices replace the default style. Validate
 * reports errors per property for the custom font name, the font size and the margin.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Serialization;
using Emby.Media.Common.Extensions;
using Emby.Resources;
using Emby.Server.MediaEncoding.Configuration.Subtitles.Enums;
using Emby.Web.GenericEdit;
using Emby.Web.GenericEdit.Common;
using Emby.Web.GenericEdit.Validation;
using MediaBrowser.Model.Attributes;
using MediaBrowser.Model.LocalizationAttributes;

namespace Emby.Server.MediaEncoding.Configuration.Subtitles.OptionGroups
{
    using Resources = Emby.Resources.Resources;

    public sealed class SubtitleOptionsStyle : EditableOptionsBase
    {
        /// <summary>
        /// Gets the title of the editor.
        /// </summary>
        [XmlIgnore]
        public override string EditorTitle => Resources.SubtitleOptionsAppearance_OverrideStyle_Override_Style;

        /// <summary>
        /// Gets the description text for the editor.
        /// </summary>
        [XmlIgnore]
        public override string EditorDescription => Resources.SubtitleOptionsAppearance_OverrideStyle_Enable_this_to_override_the_default_subtitle_style_when_burning_in_subtitles;

        [DisplayNameL(nameof(Resources.SubtitleOptionsStyle_FontOverrideMode_Font_Override), typeof(Resources))]
        [DescriptionL(nameof(Resources.SubtitleOptionsStyle_FontOverrideMode_Force_a_certain_font_for_display), typeof(Resources))]
        public SubtitleFontOverrideModes FontOverrideMode { get; set; }

        /// <summary>
        /// Shown only when the override mode is Custom. In other modes this value is ignored by
        /// GetStyleOverrides.
        /// </summary>
        [DisplayNameL(nameof(Resources.SubtitleOptionsStyle_FontName_Font_Name), typeof(Resources))]
        [DescriptionL(nameof(Resources.SubtitleOptionsStyle_FontName_Must_be_the_name_of_a_font_that_is_locally_available), typeof(Resources))]
        [VisibleCondition(nameof(FontOverrideMode), ValueCondition.IsEqual, SubtitleFontOverrideModes.Custom)]
        public string? FontName { get; set; }

        [DisplayNameL(nameof(Resources.SubtitleOptionsStyle_FontSize_Font_Size), typeof(Resources))]
        [DescriptionL(nameof(Resources.SubtitleOptionsStyle_FontSize_Enter_a_value_from_5_to_50_to_enforce_a_specific_font_size), typeof(Resources))]
        [MinValue(5)]
        [MaxValue(80)]
        public int? FontSize { get; set; }

        /// <summary>
        /// A tristate: null keeps the source weight, while true or false forces it. The same
        /// applies to Italic.
        /// </summary>
        [DisplayNameL(nameof(Resources.SubtitleOptionsStyle_Bold_Font_Weight), typeof(Resources))]
        [DescriptionL(nameof(Resources.SubtitleOptionsStyle_Bold_Force_text_to_always_bold_or_non_bold), typeof(Resources))]
        [TristateFalseTextL(nameof(Resources.SubtitleOptionsStyle_Bold_Always_non_bold), typeof(Resources))]
        [TristateTrueTextL(nameof(Resources.SubtitleOptionsStyle_Bold_Always_bold), typeof(Resources))]
        public bool? Bold { get; set; }

        [DisplayNameL(nameof(Resources.SubtitleOptionsStyle_Italic_Font_Italic), typeof(Resources))]
        [DescriptionL(nameof(Resources.SubtitleOptionsStyle_Italic_Force_text_to_always_italic_or_non_italic), typeof(Resources))]
        [TristateFalseTextL(nameof(Resources.SubtitleOptionsStyle_Italic_Always_non_italic), typeof(Resources))]
        [TristateTrueTextL(nameof(Resources.SubtitleOptionsStyle_Italic_Always_italic), typeof(Resources))]
        public bool? Italic { get; set; }

        [DisplayNameL(nameof(Resources.SubtitleOptionsStyle_BorderStyle_Border_Style), typeof(Resources))]
        [DescriptionL(nameof(Resources.SubtitleOptionsStyle_BorderStyle_Choose_a_border_style), typeof(Resources))]
        public SubtitleBorderStyles? BorderStyle { get; set; }

        /// <summary>
        /// Outline, Shadow and BackColor are hidden when BorderStyle is NoBorder, and
        /// GetStyleOverrides skips them in that case too.
        /// </summary>
        [DisplayNameL(nameof(Resources.SubtitleOptionsStyle_Outline_Outline_Width), typeof(Resources))]
        [DescriptionL(nameof(Resources.SubtitleOptionsStyle_Outline_Enter_0_to_disable_outlines_or_1_2_3_4_to_force_a_certain_width), typeof(Resources))]
        [MinValue(0)]
        [MaxValue(4)]
        [VisibleCondition(nameof(BorderStyle), ValueCondition.IsNotEqual, SubtitleBorderStyles.NoBorder)]
        public int? Outline { get; set; }

        [DisplayNameL(nameof(Resources.SubtitleOptionsStyle_Shadow_Drop_Shadow_Width), typeof(Resources))]
        [DescriptionL(nameof(Resources.SubtitleOptionsStyle_Shadow_Enter_0_to_disable_drop_shadow_or_1_2_3_4_to_force_a_certain_width), typeof(Resources))]
        [MinValue(0)]
        [MaxValue(4)]
        [VisibleCondition(nameof(BorderStyle), ValueCondition.IsNotEqual, SubtitleBorderStyles.NoBorder)]
        public int? Shadow { get; set; }

        [DisplayNameL(nameof(Resources.SubtitleOptionsStyle_PrimaryColour_Text_Color), typeof(Resources))]
        [DescriptionL(nameof(Resources.SubtitleOptionsStyle_PrimaryColour_Force_a_subtitle_text_color), typeof(Resources))]
        public SubtitleColors? PrimaryColour { get; set; }

        [DisplayNameL(nameof(Resources.SubtitleOptionsStyle_OutlineColour_Outline_Color), typeof(Resources))]
        [DescriptionL(nameof(Resources.SubtitleOptionsStyle_OutlineColour_Force_a_subtitle_outline_color), typeof(Resources))]
        public SubtitleColors? OutlineColour { get; set; }

        [DisplayNameL(nameof(Resources.SubtitleOptionsStyle_BackColour_Back_Color), typeof(Resources))]
        [DescriptionL(nameof(Resources.SubtitleOptionsStyle_BackColour_Force_a_subtitle_background_color), typeof(Resources))]
        [VisibleCondition(nameof(BorderStyle), ValueCondition.IsNotEqual, SubtitleBorderStyles.NoBorder)]
        public SubtitleColors? BackColor { get; set; }

        [DisplayNameL(nameof(Resources.SubtitleOptionsStyle_Margin_Margins), typeof(Resources))]
        [DescriptionL(nameof(Resources.SubtitleOptionsStyle_Margin_Enter_a_value_from_1_to_200_to_override_margins), typeof(Resources))]
        [MinValue(1)]
        [MaxValue(200)]
        public int? Margin { get; set; }

        /// <summary>
        /// Builds the list in a fixed order: font, size, bold, italic, border, outline, shadow,
        /// colours, margins. Example: FontSize 24, Bold false, BorderStyle NoBorder and Outline 3
        /// give "FontSize=24,Bold=0,BorderStyle=n,Outline=0,Shadow=0", where n is the enum's
        /// integer value and the Outline of 3 is dropped.
        /// </summary>
        public string? GetStyleOverrides()
        {
            List<string> assParameters = [];

            // Any mode other than ForceNoto or Custom adds no FontName entry, so the subtitle's
            // own font stays.
            switch (FontOverrideMode)
            {
                case SubtitleFontOverrideModes.ForceNoto:
                    assParameters.Add($"FontName=Go Noto Kurrent-Regular Regular");
                    break;
                case SubtitleFontOverrideModes.Custom:
                    if (!string.IsNullOrWhiteSpace(FontName))
                    {
                        // Commas are removed because the entries are joined with commas, and a
                        // comma inside the name would split it into a bogus extra entry. Validate
                        // also rejects such names.
                        assParameters.Add(string.Format(CultureInfo.InvariantCulture, "FontName={0}", FontName.Replace(",", string.Empty, StringComparison.OrdinalIgnoreCase)));
                    }

                    break;
            }

            if (FontSize.HasValue)
            {
                assParameters.Add(string.Format(CultureInfo.InvariantCulture, "FontSize={0:D}", FontSize));
            }

            if (Bold.HasValue)
            {
                // Booleans are written as 1 or 0, e.g. Italic true gives "Italic=1".
                assParameters.Add(string.Format(CultureInfo.InvariantCulture, "Bold={0:D}", Bold.Value ? 1 : 0));
            }

            if (Italic.HasValue)
            {
                assParameters.Add(string.Format(CultureInfo.InvariantCulture, "Italic={0:D}", Italic.Value ? 1 : 0));
            }

            if (BorderStyle.HasValue)
            {
                // The border style is written as its underlying integer. Choosing NoBorder also
                // emits zero outline and shadow. The later checks then skip the user's Outline,
                // Shadow, OutlineColour and BackColor so that these zeros are not contradicted.
                assParameters.Add(string.Format(CultureInfo.InvariantCulture, "BorderStyle={0:D}", (int)BorderStyle.Value));
                if (BorderStyle == SubtitleBorderStyles.NoBorder)
                {
                    assParameters.Add("Outline=0");
                    assParameters.Add("Shadow=0");
                }
            }

            // When BorderStyle is unset, the lifted comparison with NoBorder is true, so the width
            // is still emitted. Only an explicit NoBorder suppresses it.
            if (Outline.HasValue && BorderStyle != SubtitleBorderStyles.NoBorder)
            {
                assParameters.Add(string.Format(CultureInfo.InvariantCulture, "Outline={0:D}", Outline.Value));
            }

            if (Shadow.HasValue && BorderStyle != SubtitleBorderStyles.NoBorder)
            {
                assParameters.Add(string.Format(CultureInfo.InvariantCulture, "Shadow={0:D}", Shadow.Value));
            }

            if (PrimaryColour.HasValue)
            {
                // The property name doubles as the ASS field name, so renaming a colour property
                // changes the emitted key.
                assParameters.Add(FormatAssColor(nameof(PrimaryColour), PrimaryColour.Value));
            }

            if (OutlineColour.HasValue && BorderStyle != SubtitleBorderStyles.NoBorder)
            {
                assParameters.Add(FormatAssColor(nameof(OutlineColour), OutlineColour.Value));
            }

            if (BackColor.HasValue && BorderStyle != SubtitleBorderStyles.NoBorder)
            {
                assParameters.Add(FormatAssColor(nameof(BackColor), BackColor.Value));
            }

            if (Margin.HasValue)
            {
                // One margin value is applied to the left, right and vertical margins alike, e.g.
                // Margin 20 gives MarginL=20, MarginR=20 and MarginV=20.
                assParameters.Add(string.Format(CultureInfo.InvariantCulture, "MarginL={0:D}", Margin));
                assParameters.Add(string.Format(CultureInfo.InvariantCulture, "MarginR={0:D}", Margin));
                assParameters.Add(string.Format(CultureInfo.InvariantCulture, "MarginV={0:D}", Margin));
            }

            // FormatAssColor can add null when a colour cannot be resolved, and this filter drops
            // those entries before joining.
            assParameters = assParameters.Where(e => e.IsNotEmpty()).ToList();

            // Returns null rather than an empty string when no override applies.
            if (assParameters.Count > 0)
            {
                return string.Join(",", assParameters);
            }

            return null;
        }

        /// <summary>
        /// Converts the colour from EditorHelpers into a hex literal with its three two-character
        /// pairs reversed, e.g. "#112233" becomes "0x332211", since ASS stores colours in
        /// blue-green-red order. Returns null when no colour is found or the hex part is not
        /// exactly six characters.
        /// </summary>
        private static string? FormatAssColor(string propertyName, SubtitleColors color)
        {
            string? sColor = EditorHelpers.GetColor(color)?.Replace("#", string.Empty, StringComparison.OrdinalIgnoreCase);
            if (sColor.IsNotEmpty() && sColor.Length == 6)
            {
                // Substring(4,2), (2,2), (0,2) take the last, middle and first pairs in that
                // order.
                return string.Format(CultureInfo.InvariantCulture, "{0}=0x{1}{2}{3}", propertyName, sColor.Substring(4, 2), sColor.Substring(2, 2), sColor.Substring(0, 2));
            }

            return null;
        }

        /// <summary>
        /// Errors are attached to the offending property name so the form can show them next to
        /// that field. Values that are null are not checked.
        /// </summary>
        protected override void Validate(ValidationContext context)
        {
            // Font Name
            if (FontOverrideMode == SubtitleFontOverrideModes.Custom)
            {
                // Custom mode needs a non-blank name without commas. A comma would split the
                // comma-joined override list.
                if (string.IsNullOrWhiteSpace(FontName))
                {
                    context.AddValidationError(nameof(FontName), Resources.SubtitleOptionsStyle_Validate_Please_enter_a_font_name);
                }
                else if (FontName!.Contains(',', StringComparison.OrdinalIgnoreCase))
                {
                    context.AddValidationError(nameof(FontName), Resources.SubtitleOptionsStyle_Validate_The_font_name_must_not_contain_comma);
                }
            }

            // Font Size
            if (FontSize.HasValue && (FontSize.Value < 5 || FontSize.Value > 80))
            {
                // Accepted font sizes run from 5 to 80 inclusive, the same bounds as the MinValue
                // and MaxValue attributes.
                context.AddValidationError(nameof(FontSize), Resources.SubtitleOptionsStyle_Validate_The_font_size_needs_to_be_a_value_from_5_to_80);
            }

            // Margin
            if (Margin.HasValue && (Margin.Value < 0 || Margin.Value > 200))
            {
                // Accepted margins here run from 0 to 200 inclusive.
                context.AddValidationError(nameof(Margin), Resources.SubtitleOptionsStyle_Validate_The_margin_size_needs_to_be_a_value_from_0_to_200);
            }
        }
    }
}
