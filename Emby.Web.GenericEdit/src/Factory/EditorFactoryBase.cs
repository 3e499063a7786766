using Emby.Web.GenericEdit.Common;
using Emby.Web.GenericEdit.Editors;
using Emby.Web.GenericEdit.Elements;
using Emby.Web.GenericEdit.Elements.List;
using Emby.Web.GenericEdit.Properties;
using MediaBrowser.Model.Attributes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Emby.Web.GenericEdit.Factory;

/// <summary>
/// Class EditorFactoryBase.
/// </summary>
internal class EditorFactoryBase
{
    /// <summary>
    /// Creates an editor based on a property descriptor.
    /// </summary>
    /// <param name="descriptor">Property descriptor containing all the information about the editor to create.</param>
    /// <param name="parentId">The parent id to assign to the editor being created.</param>
    /// <param name="options">The options controlling the editor's instance creation.</param>
    /// <returns>An instance of an editor or null if type not supported.</returns>
    public virtual EditorBase CreateEditor(PropertyDescriptor descriptor, string parentId, EditorBuildOptions options)
    {
        // Only Nullable<T> value types count as nullable here. A string or other reference type
        // gives isNullable false, so its AllowEmpty comes from RequiredAttribute instead.
        var nullableType = Nullable.GetUnderlyingType(descriptor.PropertyType);
        var isNullable = nullableType != null;
        var nonNullableType = nullableType ?? descriptor.PropertyType;

        // The order of these checks sets precedence. RadioItemsSource wins over everything. An
        // enum wins over SelectItemsSource, and SelectItemsSource wins over the type code.
        // Reordering changes which editor a property with several of these attributes gets.
        var radioSourceAttribute = descriptor.Attributes.OfType<RadioItemsSourceAttribute>().FirstOrDefault();

        if (radioSourceAttribute != null)
            return CreateEditorRadioGroup(nonNullableType, descriptor, parentId, isNullable, radioSourceAttribute, options);

        // An enum property with a SelectItemsSource attribute still becomes an enum select. The
        // attribute's source name is then passed as the first source, not the second.
        if (nonNullableType.IsEnum)
            return CreateEditorSelectEnum(nonNullableType, descriptor, parentId, isNullable, options);

        var selectSourceAttribute = descriptor.Attributes.OfType<SelectItemsSourceAttribute>().FirstOrDefault();

        if (selectSourceAttribute != null)
            return CreateEditorSelect(nonNullableType, descriptor, parentId, isNullable, selectSourceAttribute, options);

        var type = Type.GetTypeCode(nonNullableType);
        switch (type)
        {
            case TypeCode.Boolean:
                {
                    // A bool? gets a true/false select that can be left empty. A plain bool gets a
                    // checkbox-style editor.
                    if (isNullable)
                        return CreateEditorBooleanTristate(descriptor, parentId, options);
                    return CreateEditorBoolean(descriptor, parentId, options);
                }
            case TypeCode.String:
                return CreateEditorText(descriptor, parentId, options);
            // Char is edited as a number (0 to 65535), not as text.
            case TypeCode.Char:
            case TypeCode.SByte:
            case TypeCode.Byte:
            case TypeCode.Int16:
            case TypeCode.UInt16:
            case TypeCode.Int32:
            case TypeCode.UInt32:
            case TypeCode.Int64:
            case TypeCode.UInt64:
            case TypeCode.Single:
            case TypeCode.Double:
            case TypeCode.Decimal:
                return CreateEditorNumeric(type, descriptor, parentId, isNullable, options);
            case TypeCode.DateTime:
                return CreateEditorDateTime(descriptor, parentId, options);
            default:
                // These compare the declared property type exactly. A derived type, or a Nullable
                // wrapper around one of these, matches none of them and gets null.
                if (descriptor.PropertyType == typeof(StatusItem))
                    return CreateEditorStatusItem(descriptor, parentId, options);
                if (descriptor.PropertyType == typeof(ProgressItem))
                    return CreateEditorProgressItem(descriptor, parentId, options);
                if (descriptor.PropertyType == typeof(ButtonItem))
                    return CreateEditorButtonItem(descriptor, parentId, options);
                if (descriptor.PropertyType == typeof(CaptionItem))
                    return CreateEditorCaptionItem(descriptor, parentId, options);
                if (descriptor.PropertyType == typeof(LabelItem))
                    return CreateEditorLabelItem(descriptor, parentId, options);
                if (descriptor.PropertyType == typeof(SpacerItem))
                    return CreateEditorSpacerItem(descriptor, parentId, options);
                if (descriptor.PropertyType == typeof(GenericItemList))
                    return CreateEditorItemList(descriptor, parentId, options);
                if (descriptor.PropertyType == typeof(DxDataGrid) || descriptor.PropertyType == typeof(DxDataDoubleSortGrid) || descriptor.PropertyType == typeof(DxFilterBuilder))
                    return CreateEditorGrid(descriptor, parentId, options);
                // Unsupported types give null, so callers must skip or handle a null editor.
                return null;
        }
    }

    private EditorBase CreateEditorSelectEnum(Type nonNullableType, PropertyDescriptor descriptor, string parentId, bool isNullable, EditorBuildOptions options)
    {
        // Options cover every enum value, in the order Enum.GetValues returns them, which is by
        // underlying value rather than by declaration.
        var selectOptions = EditorHelpers.GetSelectOptionsFromEnumList(Enum.GetValues(nonNullableType).Cast<Enum>());
        var selectSourceAttribute = descriptor.Attributes.OfType<SelectItemsSourceAttribute>().FirstOrDefault();
        var multipleAttribute = descriptor.Attributes.OfType<EditMultilSelectAttribute>().FirstOrDefault();

        EditorSelectBase result;
        // Without EditMultilSelect a single select is built. The radio-group flag applies only to
        // single selects.
        if (multipleAttribute == null)
        {
            var showRadioGroupAttribute = descriptor.Attributes.OfType<SelectShowRadioGroupAttribute>().Any();

            result = new EditorSelectSingle(selectOptions, descriptor.Name, parentId, selectSourceAttribute?.SourcePropertyName, itemsSourceId: null, showRadioGroupAttribute);
        }
        else
        {
            result = new EditorSelectMultiple(selectOptions, descriptor.Name, parentId, selectSourceAttribute?.SourcePropertyName, null);
        }

        var multilineAttribute = descriptor.Attributes.OfType<EditMultilineAttribute>().FirstOrDefault();
        if (multilineAttribute != null)
        {
            result.MultiLine = true;
            result.LineCount = multilineAttribute.LineCount;
        }

        // ApplyCommonSettings sets AllowEmpty from RequiredAttribute, so the nullable override
        // must come after it. An enum property is never string, so here the override always
        // replaces the Required-based value.
        ApplyCommonSettings(result, descriptor, options);
        if (descriptor.PropertyType != typeof(string))
        {
            result.AllowEmpty = isNullable;
        }

        return result;
    }

    /// <summary>
    /// Options start empty and are named only by the second source property. The first source is
    /// null, unlike the enum case.
    /// </summary>
    private EditorBase CreateEditorSelect(Type nonNullableType, PropertyDescriptor descriptor, string parentId, bool isNullable, SelectItemsSourceAttribute staticSelectItemsSourceAttribute, EditorBuildOptions options)
    {
        EditorSelectBase result;
        var multipleAttribute = descriptor.Attributes.OfType<EditMultilSelectAttribute>().FirstOrDefault();
        if (multipleAttribute == null)
        {
            var showRadioGroupAttribute = descriptor.Attributes.OfType<SelectShowRadioGroupAttribute>().Any();

            result = new EditorSelectSingle(new List<EditorSelectOption>(), descriptor.Name, parentId, null, staticSelectItemsSourceAttribute.SourcePropertyName, showRadioGroupAttribute);
        }
        else
        {
            result = new EditorSelectMultiple(new List<EditorSelectOption>(), descriptor.Name, parentId, null, staticSelectItemsSourceAttribute.SourcePropertyName);
        }

        var multilineAttribute = descriptor.Attributes.OfType<EditMultilineAttribute>().FirstOrDefault();
        if (multilineAttribute != null)
        {
            result.MultiLine = true;
            result.LineCount = multilineAttribute.LineCount;
        }

        // As in the enum case, the override must follow ApplyCommonSettings. For string properties
        // the RequiredAttribute rule stands. For other types, only Nullable<T> allows an empty
        // choice.
        ApplyCommonSettings(result, descriptor, options);
        if (descriptor.PropertyType != typeof(string))
        {
            result.AllowEmpty = isNullable;
        }

        return result;
    }

    /// <summary>
    /// Radio options start empty and come from the named source property.
    /// </summary>
    private EditorBase CreateEditorRadioGroup(Type nonNullableType, PropertyDescriptor descriptor, string parentId, bool isNullable, RadioItemsSourceAttribute radioItemsSourceAttribute, EditorBuildOptions options)
    {
        EditorRadioGroup result = new EditorRadioGroup(new List<EditorRadioOption>(), descriptor.Name, parentId, radioItemsSourceAttribute.SourcePropertyName);

        ApplyCommonSettings(result, descriptor, options);
        // Set after ApplyCommonSettings, so whether the radio group may be empty depends only on
        // Nullable<T>, never on RequiredAttribute.
        result.AllowEmpty = isNullable;

        return result;
    }

    /// <summary>
    /// Default limits per type code. Attributes read below can replace them.
    /// </summary>
    private EditorBase CreateEditorNumeric(TypeCode typeCode, PropertyDescriptor descriptor, string parentId, bool isNullable, EditorBuildOptions options)
    {
        var result = new EditorNumeric(descriptor.Name, parentId);
        switch (typeCode)
        {
            case TypeCode.Byte:
                result.DecimalPlaces = 0;
                result.MinValue = 0;
                result.MaxValue = 255;
                break;
            case TypeCode.Char:
                result.DecimalPlaces = 0;
                result.MinValue = 0;
                result.MaxValue = 65535;
                break;
            // Decimal, Double and Single get 6 decimal places but are limited to the Int32 range
            // (-2147483648 to 2147483647), not their own range.
            case TypeCode.Decimal:
                result.DecimalPlaces = 6;
                result.MinValue = -2147483648;
                result.MaxValue = 2147483647;
                break;
            case TypeCode.Double:
                result.DecimalPlaces = 6;
                result.MinValue = -2147483648;
                result.MaxValue = 2147483647;
                break;
            case TypeCode.Int16:
                result.DecimalPlaces = 0;
                result.MinValue = -32768;
                result.MaxValue = 32767;
                break;
            case TypeCode.Int32:
                result.DecimalPlaces = 0;
                result.MinValue = -2147483648;
                result.MaxValue = 2147483647;
                break;
            case TypeCode.Int64:
                result.DecimalPlaces = 0;
                // Int64 gets its full range. This and the (long) casts below show MinValue and
                // MaxValue hold Int64-sized values.
                result.MinValue = long.MinValue;
                result.MaxValue = long.MaxValue;
                break;
            case TypeCode.SByte:
                result.DecimalPlaces = 0;
                result.MinValue = -128;
                result.MaxValue = 127;
                break;
            case TypeCode.Single:
                result.DecimalPlaces = 6;
                result.MinValue = -2147483648;
                result.MaxValue = 2147483647;
                break;
            case TypeCode.UInt16:
                result.DecimalPlaces = 0;
                result.MinValue = 0;
                result.MaxValue = 65535;
                break;
            case TypeCode.UInt32:
                result.DecimalPlaces = 0;
                result.MinValue = 0;
                result.MaxValue = 4294967295;
                break;
            case TypeCode.UInt64:
                result.DecimalPlaces = 0;
                result.MinValue = 0;
                // The UInt64 ceiling is Int64.MaxValue (9223372036854775807), half of ulong's real
                // maximum, so it stays within Int64.
                result.MaxValue = Int64.MaxValue;
                break;
        }

        // An attribute limit replaces the type-derived one as given, without being checked against
        // the type's range.
        var minValueAttribute = descriptor.Attributes.OfType<MinValueAttribute>().FirstOrDefault();
        if (minValueAttribute != null)
        {
            // If the attribute holds a fractional value, the cast to long drops the fraction
            // toward zero, e.g. 2.7 becomes 2 and -2.7 becomes -2.
            result.MinValue = (long)minValueAttribute.MinValue;
        }

        var maxValueAttribute = descriptor.Attributes.OfType<MaxValueAttribute>().FirstOrDefault();
        if (maxValueAttribute != null)
        {
            result.MaxValue = (long)maxValueAttribute.MaxValue;
        }

        // DecimalsAttribute applies to any numeric type, including integer types whose default is
        // 0.
        var decimalAttribute = descriptor.Attributes.OfType<DecimalsAttribute>().FirstOrDefault();
        if (decimalAttribute != null)
        {
            result.DecimalPlaces = decimalAttribute.DecimalPlaces;
        }

        ApplyCommonSettings(result, descriptor, options);
        result.AllowEmpty = isNullable;

        return result;
    }

    /// <summary>
    /// Creates an editor for text and string properties.
    /// </summary>
    /// <param name="descriptor">The property descriptor for the element.</param>
    /// <param name="parentId">The parent id to assign to the editor being created.</param>
    /// <param name="options">The options controlling the editor's instance creation.</param>
    /// <returns>An instance of an editor or null if type not supported.</returns>
    public virtual EditorBase CreateEditorText(PropertyDescriptor descriptor, string parentId, EditorBuildOptions options)
    {
        // File picker is checked before folder picker, so a property with both attributes gets a
        // file picker. In that case the text editor built here is discarded.
        var result = new EditorText(descriptor.Name, parentId);

        if (descriptor.Attributes.OfType<EditFilePickerAttribute>().Any())
            return CreateEditorFilePicker(descriptor, parentId, options);

        if (descriptor.Attributes.OfType<EditFolderPickerAttribute>().Any())
            return CreateEditorFolderPicker(descriptor, parentId, options);

        ApplyCommonSettings(result, descriptor, options);
        result.AllowEmpty = !descriptor.Attributes.OfType<RequiredAttribute>().Any();
        // IsPassword and MultiLine are applied independently, so nothing stops a property from
        // having both.
        result.IsPassword = descriptor.Attributes.OfType<IsPasswordAttribute>().Any();

        var multilineAttribute = descriptor.Attributes.OfType<EditMultilineAttribute>().FirstOrDefault();
        if (multilineAttribute != null)
        {
            result.MultiLine = true;
            result.LineCount = multilineAttribute.LineCount;
        }

        // Without MaxLengthAttribute, MaxLength keeps the EditorText default.
        var maxLengthAttribute = descriptor.Attributes.OfType<MaxLengthAttribute>().FirstOrDefault();
        if (maxLengthAttribute != null)
        {
            result.MaxLength = maxLengthAttribute.MaxLength;
        }

        return result;
    }

    /// <summary>
    /// Creates the editor for file path with picker.
    /// </summary>
    /// <param name="descriptor">The descriptor.</param>
    /// <param name="parentId">The parent identifier.</param>
    /// <param name="options">The options.</param>
    /// <returns></returns>
    public virtual EditorBase CreateEditorFilePicker(PropertyDescriptor descriptor, string parentId, EditorBuildOptions options)
    {
        var result = new EditorFilePicker(descriptor.Name, parentId);
        ApplyCommonSettings(result, descriptor, options);
        result.AllowEmpty = !descriptor.Attributes.OfType<RequiredAttribute>().Any();
        return result;
    }

    /// <summary>
    /// Creates the editor for folder path with picker.
    /// </summary>
    /// <param name="descriptor">The descriptor.</param>
    /// <param name="parentId">The parent identifier.</param>
    /// <param name="options">The options.</param>
    /// <returns></returns>
    public virtual EditorBase CreateEditorFolderPicker(PropertyDescriptor descriptor, string parentId, EditorBuildOptions options)
    {
        var result = new EditorFolderPicker(descriptor.Name, parentId);
        ApplyCommonSettings(result, descriptor, options);
        result.AllowEmpty = !descriptor.Attributes.OfType<RequiredAttribute>().Any();
        return result;
    }

    /// <summary>
    /// Creates an editor for date time.
    /// </summary>
    /// <param name="descriptor">The property descriptor for the element.</param>
    /// <param name="parentId">The parent id to assign to the editor being created.</param>
    /// <param name="options">The options controlling the editor's instance creation.</param>
    /// <returns>An instance of an editor or null if type not supported.</returns>
    public virtual EditorBase CreateEditorDateTime(PropertyDescriptor descriptor, string parentId, EditorBuildOptions options)
    {
        var result = new EditorDateTime(descriptor.Name, parentId);
        ApplyCommonSettings(result, descriptor, options);
        return result;
    }

    /// <summary>
    /// Creates an editor for boolean values.
    /// </summary>
    /// <param name="descriptor">The property descriptor for the element.</param>
    /// <param name="parentId">The parent id to assign to the editor being created.</param>
    /// <param name="options">The options controlling the editor's instance creation.</param>
    /// <returns>An instance of an editor or null if type not supported.</returns>
    public virtual EditorBase CreateEditorBoolean(PropertyDescriptor descriptor, string parentId, EditorBuildOptions options)
    {
        var result = new EditorBoolean(descriptor.Name, parentId);
        ApplyCommonSettings(result, descriptor, options);
        return result;
    }

    /// <summary>
    /// Creates an editor for nullable boolean values.
    /// </summary>
    /// <param name="descriptor">The property descriptor for the element.</param>
    /// <param name="parentId">The parent id to assign to the editor being created.</param>
    /// <param name="options">The options controlling the editor's instance creation.</param>
    /// <returns>An instance of an editor or null if type not supported.</returns>
    public virtual EditorBase CreateEditorBooleanTristate(PropertyDescriptor descriptor, string parentId, EditorBuildOptions options)
    {
        // Missing TristateTrue/FalseText attributes fall back to the localized ON/OFF resource
        // strings.
        var tristateTrueTextAttribute = descriptor.Attributes.OfType<TristateTrueTextAttribute>().FirstOrDefault();
        var tristateFalseTextAttribute = descriptor.Attributes.OfType<TristateFalseTextAttribute>().FirstOrDefault();

        var trueText = tristateTrueTextAttribute?.Text ?? Resources.EditorFactoryBase_CreateEditorBooleanTristate_ON;
        var falseText = tristateFalseTextAttribute?.Text ?? Resources.EditorFactoryBase_CreateEditorBooleanTristate_OFF;

        // Option values are the strings "true" and "false". The empty choice stands for null.
        var selectOptions = new EditorSelectOption[]
        {
            new EditorSelectOption("true",  trueText),
            new EditorSelectOption("false", falseText),
        };
        var result = new EditorSelectSingle(selectOptions, descriptor.Name, parentId, null, itemsSourceId: null, false);

        ApplyCommonSettings(result, descriptor, options);
        // Forced after ApplyCommonSettings, so a nullable boolean can always be cleared, even with
        // RequiredAttribute.
        result.AllowEmpty = true;

        return result;
    }

    /// <summary>
    /// Creates the editor for a StatusItem.
    /// </summary>
    /// <param name="descriptor">The property descriptor for the element.</param>
    /// <param name="parentId">The parent id to assign to the editor being created.</param>
    /// <param name="options">The options controlling the editor's instance creation.</param>
    /// <returns>An instance of an editor or null if type not supported.</returns>
    public virtual EditorBase CreateEditorStatusItem(PropertyDescriptor descriptor, string parentId, EditorBuildOptions options)
    {
        var result = new EditorStatusItem(descriptor.Name, parentId);
        ApplyCommonSettings(result, descriptor, options);
        return result;
    }

    /// <summary>
    /// Creates the editor for a ProgressItem.
    /// </summary>
    /// <param name="descriptor">The property descriptor for the element.</param>
    /// <param name="parentId">The parent id to assign to the editor being created.</param>
    /// <param name="options">The options controlling the editor's instance creation.</param>
    /// <returns>An instance of an editor or null if type not supported.</returns>
    public virtual EditorBase CreateEditorProgressItem(PropertyDescriptor descriptor, string parentId, EditorBuildOptions options)
    {
        var result = new EditorProgressItem(descriptor.Name, parentId);
        ApplyCommonSettings(result, descriptor, options);
        return result;
    }

    /// <summary>
    /// Creates the editor for a ButtonItem.
    /// </summary>
    /// <param name="descriptor">The property descriptor for the element.</param>
    /// <param name="parentId">The parent id to assign to the editor being created.</param>
    /// <param name="options">The options controlling the editor's instance creation.</param>
    /// <returns>An instance of an editor or null if type not supported.</returns>
    public virtual EditorBase CreateEditorButtonItem(PropertyDescriptor descriptor, string parentId, EditorBuildOptions options)
    {
        var result = new EditorButtonItem(descriptor.Name, parentId);
        ApplyCommonSettings(result, descriptor, options);
        return result;
    }

    /// <summary>
    /// Builds a button from an instance rather than a descriptor. A null instance gives null. No
    /// common settings are applied, so IsReadOnly, Description and AllowEmpty keep their defaults.
    /// </summary>
    internal virtual EditorButtonItem CreateEditorButtonItem(ButtonItem buttonItem, string name, string parentId)
    {
        if (buttonItem == null)
            return null;

        return new EditorButtonItem(name, parentId);
    }


    /// <summary>
    /// Creates the editor for a CaptionItem.
    /// </summary>
    /// <param name="descriptor">The property descriptor for the element.</param>
    /// <param name="parentId">The parent id to assign to the editor being created.</param>
    /// <param name="options">The options controlling the editor's instance creation.</param>
    /// <returns>An instance of an editor or null if type not supported.</returns>
    public virtual EditorBase CreateEditorCaptionItem(PropertyDescriptor descriptor, string parentId, EditorBuildOptions options)
    {
        var result = new EditorCaptionItem(descriptor.Name, parentId);
        ApplyCommonSettings(result, descriptor, options);
        return result;
    }

    /// <summary>
    /// Creates the editor for a LabelItem.
    /// </summary>
    /// <param name="descriptor">The property descriptor for the element.</param>
    /// <param name="parentId">The parent id to assign to the editor being created.</param>
    /// <param name="options">The options controlling the editor's instance creation.</param>
    /// <returns>An instance of an editor or null if type not supported.</returns>
    public virtual EditorBase CreateEditorLabelItem(PropertyDescriptor descriptor, string parentId, EditorBuildOptions options)
    {
        var result = new EditorLabelItem(descriptor.Name, parentId);
        ApplyCommonSettings(result, descriptor, options);
        return result;
    }

    /// <summary>
    /// Creates the editor for a SpacerItem.
    /// </summary>
    /// <param name="descriptor">The property descriptor for the element.</param>
    /// <param name="parentId">The parent id to assign to the editor being created.</param>
    /// <param name="options">The options controlling the editor's instance creation.</param>
    /// <returns>An instance of an editor or null if type not supported.</returns>
    public virtual EditorBase CreateEditorSpacerItem(PropertyDescriptor descriptor, string parentId, EditorBuildOptions options)
    {
        var result = new EditorSpacerItem(descriptor.Name, parentId);
        ApplyCommonSettings(result, descriptor, options);
        return result;
    }

    /// <summary>
    /// Creates the editor for a GenericItemList.
    /// </summary>
    /// <param name="descriptor">The property descriptor for the element.</param>
    /// <param name="parentId">The parent id to assign to the editor being created.</param>
    /// <param name="options">The options controlling the editor's instance creation.</param>
    /// <returns>An instance of an editor or null if type not supported.</returns>
    public virtual EditorBase CreateEditorItemList(PropertyDescriptor descriptor, string parentId, EditorBuildOptions options)
    {
        var result = new EditorItemList(descriptor.Name, parentId);
        ApplyCommonSettings(result, descriptor, options);
        return result;
    }

    /// <summary>
    /// Creates the editor for a DxDataGrid.
    /// </summary>
    /// <param name="descriptor">The property descriptor for the element.</param>
    /// <param name="parentId">The parent id to assign to the editor being created.</param>
    /// <param name="options">The options controlling the editor's instance creation.</param>
    /// <returns>An instance of an editor or null if type not supported.</returns>
    public virtual EditorBase CreateEditorGrid(PropertyDescriptor descriptor, string parentId, EditorBuildOptions options)
    {
        var sourceAttribute = descriptor.Attributes.OfType<GridDataSourceAttribute>().FirstOrDefault();
        var selectAttribute = descriptor.Attributes.OfType<GridSelectionSourceAttribute>().FirstOrDefault();
        var filterAttribute = descriptor.Attributes.OfType<GridFilterSourceAttribute>().FirstOrDefault();

        // Only DxDataDoubleSortGrid has sort columns and only DxFilterBuilder is a builder. A
        // plain DxDataGrid gets false for both.
        var hasSortColumns = descriptor.PropertyType == typeof(DxDataDoubleSortGrid);
        var isBuilder = descriptor.PropertyType == typeof(DxFilterBuilder);

        // A missing grid attribute passes null for its source names; it does not throw.
        var result = new EditorDxGrid(descriptor.Name, parentId, hasSortColumns, isBuilder,
            dataSourceId: sourceAttribute?.SourcePropertyName,
            dataSource2Id: sourceAttribute?.Source2PropertyName,
            selectionSourceId: selectAttribute?.SourcePropertyName,
            filterSourceId: filterAttribute?.FilterPropertyName,
            datafilterSourceId: filterAttribute?.DataFilterPropertyName);

        ApplyCommonSettings(result, descriptor, options);
        return result;
    }

    /// <summary>
    /// Creates the editor group.
    /// </summary>
    /// <param name="descriptor">The descriptor.</param>
    /// <param name="parentId">The parent identifier.</param>
    /// <param name="options">The options.</param>
    /// <param name="childEditors">The child editors.</param>
    /// <param name="titleButton">The title button.</param>
    /// <returns></returns>
    internal EditorBase CreateEditorGroup(PropertyDescriptor descriptor, string parentId, EditorBuildOptions options, List<EditorBase> childEditors, EditorButtonItem titleButton)
    {
        // The group title comes from the descriptor's DisplayName, whether or not a
        // DisplayNameAttribute differs from Name.
        var title = descriptor.DisplayName;
        // ToArray copies the list, so adding to childEditors afterwards does not change the group.
        // A null list throws.
        var result = new EditorGroup(title, childEditors.ToArray(), descriptor.Name, parentId, titleButton);
        ApplyCommonSettings(result, descriptor, options);
        return result;
    }

    /// <summary>
    /// Applies the common editor settings from an attribute.
    /// </summary>
    /// <param name="editor">The editor.</param>
    /// <param name="descriptor">The descriptor.</param>
    /// <param name="options">The options.</param>
    public virtual void ApplyCommonSettings(EditorBase editor, PropertyDescriptor descriptor, EditorBuildOptions options)
    {
        // Every CreateEditor path calls this, so it runs for all editors. Values it sets can be
        // replaced by code that runs after it.
        editor.IsReadOnly = descriptor.IsReadOnly;
        editor.Description = descriptor.Description;

        // DisplayName is set only when the attribute text differs from the property name.
        // Otherwise the editor keeps the value its constructor gave it.
        var displayNameAttribute = descriptor.Attributes.OfType<DisplayNameAttribute>().FirstOrDefault();
        if (displayNameAttribute != null && displayNameAttribute.DisplayName != descriptor.Name)
        {
            editor.DisplayName = displayNameAttribute.DisplayName;
        }

        // AllowEmpty is reset here on every call. Callers that need a different rule (nullable
        // types, tristate, radio) must assign AllowEmpty after calling this.
        editor.AllowEmpty = !descriptor.Attributes.OfType<RequiredAttribute>().Any();
        editor.IsAdvanced = descriptor.Attributes.OfType<IsAdvancedAttribute>().Any();

        var selectEditor = editor as EditorSelectBase;

        // Select items help is applied only to select editors. The attribute is ignored on any
        // other editor.
        if (selectEditor != null)  // if it is a Select editor, then apply the Select items help mode from the attribute
        {
            ApplySelectItemsHelp(selectEditor, descriptor);
        }
    }

    private void ApplySelectItemsHelp(EditorSelectBase selectEditor, PropertyDescriptor descriptor)
    {
        // Without SelectItemsHelpAttribute the editor keeps its default help mode.
        var selectItemsHelp = descriptor.Attributes.OfType<SelectItemsHelpAttribute>().FirstOrDefault();

        if (selectItemsHelp != null)
        {
            selectEditor.SelectItemsHelpMode = selectItemsHelp.HelpMode;
        }
    }

    /// <summary>
    /// Determines whether [is compound editor type] [the specified descriptor].
    /// </summary>
    /// <param name="descriptor">The descriptor.</param>
    /// <returns><c>true</c> if [is compound editor type] [the specified descriptor]; otherwise, <c>false</c>.</returns>
    public virtual bool IsCompoundEditorType(PropertyDescriptor descriptor)
    {
        // This list must match the types handled in the default branch of CreateEditor. A type
        // added there but not here, or the reverse, is classified inconsistently.
        if (descriptor.PropertyType == typeof(StatusItem))
            return true;
        if (descriptor.PropertyType == typeof(ProgressItem))
            return true;
        if (descriptor.PropertyType == typeof(ButtonItem))
            return true;
        if (descriptor.PropertyType == typeof(CaptionItem))
            return true;
        if (descriptor.PropertyType == typeof(LabelItem))
            return true;
        if (descriptor.PropertyType == typeof(SpacerItem))
            return true;
        if (descriptor.PropertyType == typeof(GenericItemList))
            return true;
        if (descriptor.PropertyType == typeof(DxDataDoubleSortGrid) || descriptor.PropertyType == typeof(DxFilterBuilder) || descriptor.PropertyType == typeof(DxDataGrid))
            return true;
        return false;
    }
}
