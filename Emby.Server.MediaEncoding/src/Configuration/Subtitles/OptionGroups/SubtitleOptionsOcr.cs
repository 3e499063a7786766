/*
 * Holds the settings for converting subtitles with OCR: whether it runs, the recognition mode and
 * conditions, which language models and recognition features to use, and a font size factor. Two
 * lists feed the editor's selection fields but are never saved. The feature choices are built from
 * the SubtitleOcrFeatures enum in the constructor; the language-model choices stay null until
 * SetOcrModels is called with model statuses. Selections are stored as comma-separated strings,
 * and GetSelectedOcrFeatures turns the feature string back into enum values. Validate applies only
 * while conversion is enabled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using Emby.Media.Common.Extensions;
using Emby.Server.MediaEncoding.Configuration.Subtitles.Enums;
using Emby.Server.MediaEncoding.Subtitles.Ocr;
using Emby.Web.GenericEdit;
using Emby.Web.GenericEdit.Common;
using Emby.Web.GenericEdit.Validation;
using MediaBrowser.Model.Attributes;
using MediaBrowser.Model.LocalizationAttributes;

namespace Emby.Server.MediaEncoding.Configuration.Subtitles.OptionGroups;

using Resources = Emby.Resources.Resources;

public sealed class SubtitleOptionsOcr : EditableOptionsBase
{
    public SubtitleOptionsOcr()
    {
        // The full set of enum values serves as both the option list and the default selection, so
        // a new instance has every recognition feature turned on; string.Join writes each value by
        // its ToString name.
        var features = Enum.GetValues(typeof(SubtitleOcrFeatures)).Cast<Enum>().ToList();
        OcrFeatures = EditorHelpers.GetSelectOptionsFromEnumList(features);
        SelectedOcrFeatures = string.Join(",", features);
    }

    [XmlIgnore] public override string EditorTitle { get; }

    [XmlIgnore] public override string EditorDescription { get; }

    /// <summary>
    /// Update the list of available OCR language models with the status of each model.
    /// </summary>
    /// <param name="modelStatusList">models status</param>
    public void SetOcrModels(IEnumerable<OcrModelStatus> modelStatusList)
    {
        // The localized suffix is built once, with a leading space, and is appended only to
        // downloaded models, so the display reads as the language followed by the marker. The
        // stored value is always the model code, which is what SelectedLanguages and
        // DefaultLanguage hold.
        var downloaded = $" {Resources.SubtitleOptionsOcr_SetOcrModels__Downloaded_}";
        var options = new List<EditorSelectOption>();
        foreach (var status in modelStatusList)
        {
            options.Add(new EditorSelectOption
            {
                Value = status.Code,
                Name = status.Language + (status.IsDownloaded ? downloaded : string.Empty),
                IsEnabled = true
            });
        }

        // Replaces the whole list on each call; every entry is enabled, so models that are not yet
        // downloaded can still be picked.
        OcrModels = options;
    }

    /// <summary>
    /// Gets or sets the list of available OCR language models with the status of each model.
    /// </summary>
    [Browsable(false)]
    [XmlIgnore]
    public IEnumerable<EditorSelectOption> OcrModels { get; set; }

    [Browsable(false)]
    [XmlIgnore]
    public IEnumerable<EditorSelectOption> OcrFeatures { get; set; }

    [DisplayNameL("SubtitleOptionsOcr_EnableOcrConversion_Use_OCR_Conversion", typeof(Resources))]
    [DescriptionL(
        "SubtitleOptionsOcr_EnableOcrConversion_Recognition_results_may_vary_between_excellent_and_moderate__depending_on_formatting__outlines__and_coloring",
        typeof(Resources))]
    public bool EnableOcrConversion { get; set; }

    [DisplayNameL("SubtitleOptionsOcr_OcrMode_Recognition_Mode", typeof(Resources))]
    [DescriptionL("SubtitleOptionsOcr_OcrMode_Try_LSTM_in_case_of_recognition_problems_only", typeof(Resources))]
    [VisibleCondition(nameof(EnableOcrConversion), SimpleCondition.IsTrue)]
    public SubtitleOcrModes OcrMode { get; set; }

    /// <summary>
    /// Gets or sets Activation status of Ocr conversion: where to perform it.
    /// </summary>
    [DisplayNameL("SubtitleOptionsOcr_Conditions_Applicability", typeof(Resources))]
    [DescriptionL(
        "SubtitleOptionsOcr_Conditions_Choose_in_which_cases_OCR_conversion_should_be_performed",
        typeof(Resources))]
    [VisibleCondition(nameof(EnableOcrConversion), SimpleCondition.IsTrue)]
    public SubtitleOcrConditions Conditions { get; set; }

    [DisplayNameL("SubtitleOptionsOcr_SelectedLanguages_OCR_Languages", typeof(Resources))]
    [DescriptionL("SubtitleOptionsOcr_SelectedLanguages_OCR_recognition_models_are_available_for_many_", typeof(Resources))]
    [VisibleCondition(nameof(EnableOcrConversion), SimpleCondition.IsTrue)]
    [SelectItemsSource(nameof(OcrModels))]
    [EditMultilSelect]
    public string SelectedLanguages { get; set; }

    [DisplayNameL("SubtitleOptionsOcr_DefaultLanguage_Default_Language", typeof(Resources))]
    [DescriptionL(
        "SubtitleOptionsOcr_DefaultLanguage_Choose_a_language_that_will_be_used_when_when_no_language_indication_is_available_for_a_subtitle_stream",
        typeof(Resources))]
    [VisibleCondition(nameof(EnableOcrConversion), SimpleCondition.IsTrue)]
    [SelectItemsSource(nameof(OcrModels))]
    public string DefaultLanguage { get; set; }

    [DisplayNameL("SubtitleOptionsOcr_SelectedOcrFeatures_Recognition_Features", typeof(Resources))]
    [DescriptionL("SubtitleOptionsOcr_SelectedOcrFeatures_Deactivate_individual_features_in_case_of_", typeof(Resources))]
    [VisibleCondition(nameof(EnableOcrConversion), SimpleCondition.IsTrue)]
    [SelectItemsSource(nameof(OcrFeatures))]
    [EditMultilSelect]
    public string SelectedOcrFeatures { get; set; }

    /// <summary>
    /// Defaults to 100, inside the 20–500 range that Validate also enforces.
    /// </summary>
    [DisplayNameL("SubtitleOptionsOcr_FontSizeFactor_Font_Size_Adjustment", typeof(Resources))]
    [DescriptionL("SubtitleOptionsOcr_FontSizeFactor_Enter_values_from_20__to_500_", typeof(Resources))]
    [VisibleCondition(nameof(EnableOcrConversion), SimpleCondition.IsTrue)]
    [MinValue(20)]
    [MaxValue(500)]
    public int FontSizeFactor { get; set; } = 100;

    public IList<SubtitleOcrFeatures> GetSelectedOcrFeatures()
    {
        // A null string becomes empty, and splitting it yields one empty entry that fails to
        // parse. Entries that match no enum name or alias are dropped in the same way, so the
        // result can be empty but never holds unparsed values.
        var selected = (SelectedOcrFeatures ?? string.Empty).Split(',')
            .Select(e => e.EnumFromStringOrAlias<SubtitleOcrFeatures>())
            .Where(e => e != null)
            .Select(e => e.Value)
            .ToList();

        return selected;
    }

    protected override void Validate(ValidationContext context)
    {
        if (EnableOcrConversion)
        {
            // The bounds are inclusive: 20 and 500 pass, while 19 and 501 add an error.
            if (FontSizeFactor < 20 || FontSizeFactor > 500)
            {
                context.AddValidationError(
                    nameof(FontSizeFactor),
                    Resources.SubtitleOptionsOcr_Validate_Please_enter_a_value_between_20_and_500_for_the_font_size_factor);
            }

            if (string.IsNullOrWhiteSpace(SelectedLanguages))
            {
                context.AddValidationError(
                    nameof(SelectedLanguages),
                    Resources.SubtitleOptionsOcr_Validate_Please_select_one_or_more_language_models_for_OCR_recognition_);
            }

            if (string.IsNullOrWhiteSpace(DefaultLanguage))
            {
                context.AddValidationError(
                    nameof(DefaultLanguage),
                    Resources.SubtitleOptionsOcr_Validate_Please_select_a_default_language_for_OCR_recognition_);
            }

            // Codes are matched exactly against the comma-split list, with no trimming. With
            // SelectedLanguages "eng,deu", a DefaultLanguage of "deu" passes but "fra" fails. An
            // empty DefaultLanguage also fails here whenever languages are selected, so that field
            // can collect two errors.
            var langCodes = SelectedLanguages?.Split(',');
            if (langCodes == null || !langCodes.Contains(DefaultLanguage))
            {
                context.AddValidationError(
                    nameof(DefaultLanguage),
                    Resources.SubtitleOptionsOcr_Validate_The_language_model_for_the_default_language_needs_to_be_selected_);
            }
        }
    }
}
