/*
 * Builds grid column definitions by reflecting over an object's properties through TypeDescriptor.
 * CreateColumns walks the properties and skips nested object types. Unless the options say
 * otherwise, it also skips read-only and data-member-ignored properties, and hands each remaining
 * one to CreateColumn. CreateColumn picks a data type from the property's type code, attaches
 * validation rules through the string or numeric helper, and turns enums and SelectItemsSource
 * properties into lookups of select options. A source-property lookup reads its current value from
 * the instance, so the object passed in must already hold those options.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Emby.Web.GenericEdit.Common;
using Emby.Web.GenericEdit.Elements.DxGrid.Validation;
using Emby.Web.GenericEdit.Factory;
using MediaBrowser.Model.Attributes;
using MediaBrowser.Model.Entities;

namespace Emby.Web.GenericEdit.Elements.DxGrid
{
    public static class DxColumnBuilder
    {
        /// <summary>
        /// Needs a public parameterless constructor, because Activator.CreateInstance builds the
        /// instance. Its property values feed SelectItemsSource lookups, so those lookups see only
        /// what that constructor sets up.
        /// </summary>
        public static DxGridColumnList CreateColumns<T>(EditorBuildOptions options)
        {
            var editObject = Activator.CreateInstance<T>();
            return CreateColumns(editObject, options);
        }

        public static DxGridColumnList CreateColumns(object editObject, EditorBuildOptions options)
        {
            // Descriptors come from the instance, not the type, so custom type descriptors can add
            // or hide properties. The same collection is searched again later for lookup source
            // properties.
            var descriptors = TypeDescriptor.GetProperties(editObject);
            var columns = new DxGridColumnList();

            foreach (PropertyDescriptor descriptor in descriptors)
            {
                // Nullable<T> is unwrapped, so for example int? is classified like int.
                var propType = Nullable.GetUnderlyingType(descriptor.PropertyType) ?? descriptor.PropertyType;
                // A property counts as a nested object when its type code is Object and its type
                // exposes public instance properties. Such properties get no column.
                var isNavProp = Type.GetTypeCode(propType) == TypeCode.Object &&
                                propType.GetProperties(BindingFlags.Instance | BindingFlags.Public).Length > 0;

                // check for simple properties like TimeSpan etc
                if (propType == typeof(TimeSpan) || propType == typeof(DateTimeOffset) || propType.IsArray)
                    isNavProp = false;

                if (isNavProp == false)
                {
                    // Either the System.Runtime.Serialization or the MediaBrowser IgnoreDataMember
                    // attribute marks a property as ignored.
                    var isIgnored = descriptor.Attributes.OfType<System.Runtime.Serialization.IgnoreDataMemberAttribute>().Any() ||
                                    descriptor.Attributes.OfType<MediaBrowser.Model.Serialization.IgnoreDataMemberAttribute>().Any();
                    // Read-only properties need IncludeReadOnly and ignored ones need
                    // IncludeIgnored. A property that is both needs both flags.
                    if ((!descriptor.IsReadOnly || options.IncludeReadOnly) &&
                        (!isIgnored || options.IncludeIgnored))
                    {
                        var column = CreateColumn(editObject, descriptors, descriptor, options);
                        if (column != null)
                            columns.Add(column);
                    }
                }
            }
            return columns;
        }

        /// <summary>
        /// Builds one column. Both name and dataField are the property name, and visibility follows
        /// BrowsableAttribute through IsBrowsable.
        /// </summary>
        private static DxGridColumn CreateColumn(object editObject, PropertyDescriptorCollection allDescriptors,
            PropertyDescriptor descriptor, EditorBuildOptions options)
        {
            var isRequired = false;
            var nullableType = Nullable.GetUnderlyingType(descriptor.PropertyType);
            var isNullable = nullableType != null;
            var nonNullableType = nullableType ?? descriptor.PropertyType;

            var column = new DxGridColumn();
            column.dataField = descriptor.Name;
            column.name = column.dataField;
            column.visible = descriptor.IsBrowsable;

            var displayName = descriptor.Attributes.OfType<DisplayNameAttribute>().FirstOrDefault();
            var customSource = descriptor.Attributes.OfType<SelectItemsSourceAttribute>().FirstOrDefault();

            // build captions and add display name if necessary
            if (displayName != null && displayName.DisplayName != descriptor.Name)
                column.caption = displayName.DisplayName;
            else
                column.caption = descriptor.DisplayName?.SplitByCasing();

            // allowEditing stays null for writable properties and is only ever set to false here.
            // Setting it to false later strips all validation rules.
            if (descriptor.IsReadOnly)
                column.allowEditing = false;

            // Required properties get a required rule with trim set. The isRequired flag later
            // decides nullability for string-typed columns.
            if (descriptor.Attributes.OfType<RequiredAttribute>().Any())
            {
                column.AddValidationRule(new DxGridRequiredRule {trim = true});
                isRequired = true;
            }


            // TimeSpan and DateTimeOffset report TypeCode.Object and match no case in the switch,
            // so they are handled after it.
            var typeCode = Type.GetTypeCode(nonNullableType);
            // if this is enum or item source show it as select box instead of native editor
            if (customSource != null || nonNullableType.IsEnum)
                typeCode = TypeCode.String;

            switch (typeCode)
            {
                case TypeCode.Boolean:
                    column.dataType = DxGridColumn.ColumnDataType.boolean;
                    break;

                case TypeCode.String:
                    column.dataType = DxGridColumn.ColumnDataType.@string;
                    ApplyStringColumnValidation(descriptor, column);
                    // For strings, enums and sourced properties, nullability means "not required"
                    // and replaces the Nullable<T> check. For example, a plain enum property
                    // without RequiredAttribute gets a clearable lookup, while a required string
                    // property does not.
                    isNullable = !isRequired;
                    break;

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
                    column.dataType = DxGridColumn.ColumnDataType.number;
                    // Here isNullable still reflects Nullable<T>, so int? accepts an empty cell
                    // and int does not.
                    ApplyNumericColumnValidation(descriptor, column, typeCode, isNullable);
                    break;
                case TypeCode.DateTime:
                    column.dataType = DxGridColumn.ColumnDataType.datetime;
                    break;
            }

            // The switch gives TimeSpan no dataType, so it is formatted and edited as a short
            // time.
            if (nonNullableType == typeof(TimeSpan))
            {
                column.format = new DxGridColumnFormat(DxGridColumnFormat.FormatType.shortTime);
                column.editorOptions = new {type = "shortTime", mask = "time"};
            }


            if (nonNullableType == typeof(DateTimeOffset))
                column.dataType = DxGridColumn.ColumnDataType.datetime;

            // create lookup column
            if (customSource != null)
            {
                column.dataType = DxGridColumn.ColumnDataType.@string;
                // If the source property is missing or holds null, lookup stays null, yet the
                // column still becomes a string column.
                column.lookup = CreateLookupCustomSource(editObject, allDescriptors, nonNullableType,
                    descriptor, customSource, isNullable, options);
            }
            else if (nonNullableType.IsEnum)
            {
                column.dataType = DxGridColumn.ColumnDataType.@string;
                column.lookup = CreateLookup(nonNullableType, descriptor, isNullable, options);
            }
            else if (nonNullableType == typeof(Luid))
            {
                // Luid values are displayed through the cell template named formatLuidSimple.
                column.cellTemplate = "formatLuidSimple";
            }

            // Only an explicit false matches here, since a null allowEditing is not equal to
            // false. The required, length and range rules added above are all dropped for such
            // columns.
            if (column.allowEditing == false)
                column.validationRules = null;

            return column;
        }

        /// <summary>
        /// Only MaxLengthAttribute adds a rule, so strings without it get no length limit.
        /// </summary>
        private static void ApplyStringColumnValidation(PropertyDescriptor descriptor, DxGridColumn column)
        {
            var maxLength = descriptor.Attributes.OfType<MaxLengthAttribute>().FirstOrDefault();
            if (maxLength != null)
                column.AddValidationRule(new DxGridStringLengthRule{ max = maxLength.MaxLength ,trim = true});
        }

        /// <summary>
        /// Adds a range rule bounded by the CLR type's limits, which MinValue or MaxValue
        /// attributes can override at either end. A numeric rule follows. Both rules skip empty
        /// values only when isNullable is true.
        /// </summary>
        private static void ApplyNumericColumnValidation(PropertyDescriptor descriptor, DxGridColumn column, TypeCode typeCode, bool isNullable)
        {
            var rangeRule = new DxGridRangeRule {ignoreEmptyValue = isNullable};
            // Stays 0 for integral types. The floating types set it to 6, which also turns on
            // decimal formatting below.
            var decimals = 0;
            
            // take validation ranges from underlying data types
            switch (typeCode)
            {
                case TypeCode.Byte:
                    rangeRule.min = byte.MinValue;
                    rangeRule.max = byte.MaxValue;
                    break;
                case TypeCode.Char:
                    rangeRule.min = Char.MinValue;
                    rangeRule.max = Char.MaxValue;
                    break;
                // Decimal, Double and Single are limited to the Int32 range and default to six
                // decimal places.
                case TypeCode.Decimal:
                    decimals = 6;
                    rangeRule.min = Int32.MinValue;
                    rangeRule.max = Int32.MaxValue;
                    break;
                case TypeCode.Double:
                    decimals = 6;
                    rangeRule.min = Int32.MinValue;
                    rangeRule.max = Int32.MaxValue;
                    break;
                case TypeCode.Int16:
                    rangeRule.min = Int16.MinValue;
                    rangeRule.max = Int16.MaxValue;
                    break;
                case TypeCode.Int32:
                    rangeRule.min = Int32.MinValue;
                    rangeRule.max = Int32.MaxValue;
                    break;
                case TypeCode.Int64:
                    rangeRule.min = Int64.MinValue;
                    rangeRule.max = Int64.MaxValue;
                    break;
                case TypeCode.SByte:
                    rangeRule.min = SByte.MinValue;
                    rangeRule.max = SByte.MaxValue;
                    break;
                case TypeCode.Single:
                    decimals = 6;
                    rangeRule.min = Int32.MinValue;
                    rangeRule.max = Int32.MaxValue;
                    break;
                case TypeCode.UInt16:
                    rangeRule.min = UInt16.MinValue;
                    rangeRule.max = UInt16.MaxValue;
                    break;
                case TypeCode.UInt32:
                    rangeRule.min = UInt32.MinValue;
                    rangeRule.max = UInt32.MaxValue;
                    break;
                case TypeCode.UInt64:
                    rangeRule.min = UInt64.MinValue;
                    rangeRule.max = Int64.MaxValue;
                    break;
            }

            // Attribute bounds replace the type limits outright. For example, [MinValue(1)] on a
            // byte property gives a range of 1 to 255.
            var minRange = descriptor.Attributes.OfType<MinValueAttribute>().FirstOrDefault();
            if (minRange != null) rangeRule.min = minRange.MinValue;

            var maxRange = descriptor.Attributes.OfType<MaxValueAttribute>().FirstOrDefault();
            if (maxRange != null) rangeRule.max = maxRange.MaxValue;

            // The range rule is added before the numeric rule, and validationRules keeps that
            // order.
            column.AddValidationRule(rangeRule);
            column.AddValidationRule(new DxGridNumericRule {ignoreEmptyValue = isNullable});

            // round decimals
            if (decimals > 0)
            {
                // DecimalsAttribute is read only for floating types. A double with [Decimals(2)]
                // gets a decimal format with precision 2, while an int with the same attribute
                // gets no format.
                var decimalsAttribute = descriptor.Attributes.OfType<DecimalsAttribute>().FirstOrDefault();
                if (decimalsAttribute != null)
                    decimals = decimalsAttribute.DecimalPlaces;

                column.format = new DxGridColumnFormat(DxGridColumnFormat.FormatType.@decimal, decimals);
            }
        }

        /// <summary>
        /// Finds the property named by SourcePropertyName, ignoring case, and reads its current
        /// value from the instance. That value must be an IEnumerable&lt;EditorSelectOption&gt;, or
        /// the cast throws. Returns null when the property is missing or its value is null.
        /// </summary>
        private static DxGridLookup CreateLookupCustomSource(object editObject, PropertyDescriptorCollection allDescriptors,
            Type nonNullableType, PropertyDescriptor descriptor, SelectItemsSourceAttribute itemsSourceAttribute,
            bool isNullable, EditorBuildOptions options)
        {
            var sourceDescriptor = allDescriptors.Find(itemsSourceAttribute.SourcePropertyName, true);
            if (sourceDescriptor != null)
            {
                var optionsList = (IEnumerable<EditorSelectOption>) sourceDescriptor.GetValue(editObject);
                if (optionsList != null)
                    return new DxGridLookup {allowClearing = isNullable, dataSource = optionsList.ToArray(), displayExpr = "Name", valueExpr = "Value"};
            }
            return null;
        }

        private static DxGridLookup CreateLookup(Type nonNullableType, PropertyDescriptor descriptor, bool isNullable, EditorBuildOptions options)
        {
            // Every value of the enum type becomes a select option through EditorHelpers.
            // allowClearing follows the nullability decided in the string branch.
            var enumValues = Enum.GetValues(nonNullableType).Cast<Enum>();

            IList<EditorSelectOption> tempEnum = EditorHelpers.GetSelectOptionsFromEnumList(enumValues);
            return new DxGridLookup {allowClearing = isNullable, dataSource = tempEnum.ToArray(), displayExpr = "Name", valueExpr = "Value"};
        }
    }
}
