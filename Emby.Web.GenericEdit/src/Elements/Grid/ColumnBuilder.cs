/*
 * Turns the public properties of an object into column definitions for the client grid.
 * CreateColumns reads the properties through TypeDescriptor and skips nested object properties.
 * Read-only and ignored properties are also skipped unless the build options include them. Each
 * remaining property goes to CreateColumn, which sets the name, caption, visibility and
 * editability. It then maps the property type to a column data type and adds required, length or
 * range rules, a number format, or a lookup list for enums and select-source properties.
 * Validation rules are cleared at the end when editing is disabled.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using Emby.Web.GenericEdit.Common;
using Emby.Web.GenericEdit.Elements.Grid.Validation;
using Emby.Web.GenericEdit.Factory;
using MediaBrowser.Model.Attributes;
using MediaBrowser.Model.Serialization;
using IgnoreDataMemberAttribute = MediaBrowser.Model.Serialization.IgnoreDataMemberAttribute;

namespace Emby.Web.GenericEdit.Elements.Grid
{
    public static class ColumnBuilder
    {
        public static GridColumnList CreateColumns<T>(EditorBuildOptions options)
        {
            // T needs a public parameterless constructor. The new instance supplies both the
            // property list and any values that a select-items source property returns.
            T baseObject = Activator.CreateInstance<T>();
            return CreateColumns(baseObject, options);
        }

        /// <summary>
        /// This function is used when we already have an edit object to use
        /// </summary>
        public static GridColumnList CreateColumns(object editObject, EditorBuildOptions options)
        {
            // The properties of the runtime instance are read here. The whole collection is passed
            // on to CreateColumn so that a lookup can find a sibling source property by name.
            var descriptors = TypeDescriptor.GetProperties(editObject);
            var columns = new GridColumnList();
            
            foreach(PropertyDescriptor descriptor in descriptors)
            {
                // Nullable<T> is unwrapped, so an int? property is judged as int.
                Type propertyType = Nullable.GetUnderlyingType(descriptor.PropertyType) ?? descriptor.PropertyType;

                // A type with TypeCode.Object counts as a nested object only if it has public
                // instance properties, and such properties get no column. Strings and enums have
                // their own type codes, so they never reach this test as objects.
                bool isObjectButNotEnum = Type.GetTypeCode(propertyType) == TypeCode.Object && propertyType.GetProperties(BindingFlags.Public | BindingFlags.Instance).Length > 0;

                // TimeSpan, DateTimeOffset and arrays have public properties but are kept anyway.
                // CreateColumn gives the first two special handling, while arrays end up with no
                // data type set.
                if (propertyType == typeof(TimeSpan) || propertyType == typeof(DateTimeOffset) || propertyType.IsArray)
                    isObjectButNotEnum = false;

                if (isObjectButNotEnum)
                    continue;
                
                // Either the framework's IgnoreDataMember attribute or the MediaBrowser one marks
                // the property as ignored.
                bool dataMemberIgnored = descriptor.Attributes.OfType<System.Runtime.Serialization.IgnoreDataMemberAttribute>().Any() ||
                                         descriptor.Attributes.OfType<MediaBrowser.Model.Serialization.IgnoreDataMemberAttribute>().Any();

                if (descriptor.IsReadOnly && !options.IncludeReadOnly)
                    continue;

                if (dataMemberIgnored && !options.IncludeIgnored)
                    continue;

                var column = CreateColumn(editObject, descriptors, descriptor, options);

                if (column != null)
                    columns.Add(column);
            }

            return columns;
        }

        private static GridColumn CreateColumn(
            object editObject,
            PropertyDescriptorCollection allDescriptors,
            PropertyDescriptor descriptor,
            EditorBuildOptions options)
        {
            bool isRequired = false;
            // isNullable starts true only for Nullable<T> value types. In the string case it is
            // later recomputed from the Required attribute.
            var typeOfDataSourceValue = Nullable.GetUnderlyingType(descriptor.PropertyType);
            bool isNullable = typeOfDataSourceValue != null;
            var dataSourceType = typeOfDataSourceValue ?? descriptor.PropertyType;

            // dataField and name both take the property name, which is the key that
            // GridColumnList's string indexer matches on. visible follows the Browsable attribute.
            var column = new GridColumn()
            {
                dataField = descriptor.Name,
                name = descriptor.Name,
                visible = descriptor.IsBrowsable
            };

            var displayNameAttribute = descriptor.Attributes.OfType<DisplayNameAttribute>().FirstOrDefault();
            var selectItemsSourceAttribute = descriptor.Attributes.OfType<SelectItemsSourceAttribute>().FirstOrDefault();

            // An explicit DisplayName that differs from the property name wins. Otherwise the
            // descriptor's display name is passed through SplitByCasing, and a null display name
            // leaves the caption null.
            if (displayNameAttribute != null && displayNameAttribute.DisplayName != descriptor.Name)
                column.caption = displayNameAttribute.DisplayName;
            else
                column.caption = descriptor.DisplayName?.SplitByCasing();

            // Only read-only properties set allowEditing, and they set it to false. Editable
            // properties leave it null, which matters for the rule-clearing check at the end.
            if (descriptor.IsReadOnly)
                column.allowEditing = false;
            
            // isRequired later stops a required string or lookup column from being marked
            // clearable.
            if (descriptor.Attributes.OfType<RequiredAttribute>().Any())
            {
                column.AddValidationRule(new GridRequiredRule { trim = true });
                isRequired = true;
            }

            var typeCode = Type.GetTypeCode(dataSourceType);

            // Enums and select-source properties are routed through the string case. An enum's own
            // TypeCode is that of its underlying integer type, so without this it would get
            // numeric range rules instead.
            if (selectItemsSourceAttribute != null || dataSourceType.IsEnum)
                typeCode = TypeCode.String;

            switch (typeCode)
            {
                case TypeCode.Boolean:
                    column.dataType = GridColumn.ColumnDataType.boolean;
                    break;

                case TypeCode.String:
                    column.dataType = GridColumn.ColumnDataType.@string;
                    ApplyStringColumnValidation(descriptor, column);
                    // Strings have no Nullable wrapper, so clearability is tied to Required
                    // instead. A required enum or select column therefore gets a lookup with
                    // allowClearing false.
                    isNullable = false == isRequired;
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
                    column.dataType = GridColumn.ColumnDataType.number;
                    // For Nullable<T> properties, isNullable makes the range and numeric rules
                    // ignore empty cells.
                    ApplyNumericColumnValidation(descriptor, column, typeCode, isNullable);
                    break;

                case TypeCode.DateTime:
                    column.dataType = GridColumn.ColumnDataType.datetime;
                    break;

                // TimeSpan, DateTimeOffset and arrays all have TypeCode.Object, so they land here
                // with no data type yet.
                default:
                    break;
            }

            // TimeSpan gets no data type from the switch and is shown and edited as a short time
            // value.
            if (dataSourceType == typeof(TimeSpan))
            {
                column.format = new GridColumnFormat(GridColumnFormat.FormatType.shortTime);
                column.editorOptions = new { displayFormat = "shortTime", type = "time" };
            }

            if (dataSourceType == typeof(DateTimeOffset))
            {
                // Client-side grid does not have a type for offsets
                column.dataType = GridColumn.ColumnDataType.datetime;
            }

            // A select-items source takes precedence over an enum's own values. If the source
            // property is missing or returns null, the lookup is set to null.
            if (selectItemsSourceAttribute != null)
            {
                column.dataType = GridColumn.ColumnDataType.@string;
                column.lookup = CreateLookupCustomSource(editObject, allDescriptors, dataSourceType, descriptor, selectItemsSourceAttribute, isNullable, options);
            }
            else if (dataSourceType.IsEnum)
            {
                column.dataType = GridColumn.ColumnDataType.@string;
                column.lookup = CreateLookup(dataSourceType, descriptor, isNullable, options);
            }

            // Remove validation rules if column editing is not allowed, as this can cause problems with read-only views.
            // The column will be visible but only for informational purposes.
            if (column.allowEditing == false)
                column.validationRules = null;

            return column;
        }

        private static void ApplyStringColumnValidation(PropertyDescriptor descriptor, GridColumn column)
        {
            // A string column gets a length rule only when it has a MaxLength attribute.
            var maxLengthAttribute = descriptor.Attributes.OfType<MaxLengthAttribute>().FirstOrDefault();

            if (maxLengthAttribute != null)
            {
                column.AddValidationRule(new GridStringLengthRule
                {
                    max = maxLengthAttribute.MaxLength,
                    trim = true,
                });
            }
        }

        private static void ApplyNumericColumnValidation(PropertyDescriptor descriptor, GridColumn column, TypeCode typeCode, bool isNullable)
        {
            // One range rule is built from the type's limits, and MinValue and MaxValue attributes
            // can override either bound. A numeric rule follows, and floating types also get a
            // decimal format.
            var rangeRule = new GridRangeRule();
            rangeRule.ignoreEmptyValue = isNullable;
            // decimals stays 0 for integer types, so only Single, Double and Decimal get a format.
            int decimals = 0;

            switch (typeCode)
            {
                case TypeCode.Byte:
                    rangeRule.min = 0;
                    rangeRule.max = 255;
                    break;
                // A char is validated by its numeric code, 0 to 65535.
                case TypeCode.Char:
                    rangeRule.min = 0;
                    rangeRule.max = 65535;
                    break;
                case TypeCode.Decimal:
                    // Floating types default to the int range, so a double property accepts
                    // -2147483648 to 2147483647 unless attributes change the bounds.
                    decimals = 6;
                    rangeRule.min = int.MinValue;
                    rangeRule.max = int.MaxValue;
                    break;
                case TypeCode.Double:
                    decimals = 6;
                    rangeRule.min = int.MinValue;
                    rangeRule.max = int.MaxValue;
                    break;
                case TypeCode.Int16:
                    rangeRule.min = -32768;
                    rangeRule.max = 32767;
                    break;
                case TypeCode.Int32:
                    rangeRule.min = int.MinValue;
                    rangeRule.max = int.MaxValue;
                    break;
                case TypeCode.Int64:
                    rangeRule.min = long.MinValue;
                    rangeRule.max = long.MaxValue;
                    break;
                case TypeCode.SByte:
                    rangeRule.min = -128;
                    rangeRule.max = 127;
                    break;
                case TypeCode.Single:
                    decimals = 6;
                    rangeRule.min = int.MinValue;
                    rangeRule.max = int.MaxValue;
                    break;
                case TypeCode.UInt16:
                    rangeRule.min = 0;
                    rangeRule.max = 65535;
                    break;
                case TypeCode.UInt32:
                    rangeRule.min = 0;
                    rangeRule.max = uint.MaxValue;
                    break;
                case TypeCode.UInt64:
                    rangeRule.min = 0;
                    rangeRule.max = long.MaxValue;
                    break;
            }

            // Each attribute replaces only its own bound. For example, a MinValue of 1 on an int
            // property gives the range 1 to 2147483647.
            var minValue = descriptor.Attributes.OfType<MinValueAttribute>().FirstOrDefault();

            if (minValue != null)
                rangeRule.min = minValue.MinValue;

            var maxValue = descriptor.Attributes.OfType<MaxValueAttribute>().FirstOrDefault();

            if (maxValue != null)
                rangeRule.max = maxValue.MaxValue;

            column.AddValidationRule(rangeRule);

            // The numeric rule is appended after the range rule, so the client receives them in
            // that order.
            column.AddValidationRule(new GridNumericRule
            {
                ignoreEmptyValue = isNullable
            });

            // A Decimals attribute only has an effect on floating types and is ignored on integer
            // properties. For example, a double with no attribute is formatted to 6 places, and
            // one with DecimalPlaces 2 is formatted to 2.
            if (decimals > 0)
            {
                // Get the decimal places from the descriptor attribute
                var decimalAttribute = descriptor.Attributes.OfType<DecimalsAttribute>().FirstOrDefault();

                if (decimalAttribute != null)
                    decimals = decimalAttribute.DecimalPlaces;

                column.format = new GridColumnFormat(GridColumnFormat.FormatType.@decimal, decimals);
            }
        }

        private static GridLookup CreateLookupCustomSource(
            object editObject, 
            PropertyDescriptorCollection allDescriptors, 
            Type nonNullableType, 
            PropertyDescriptor descriptor, 
            SelectItemsSourceAttribute itemsSourceAttribute,
            bool isNullable,
            EditorBuildOptions options)
        {
            // The match ignores case, and the source must be another property on the same edit
            // object.
            var itemsSourcePropertyInfo = allDescriptors.Find(itemsSourceAttribute.SourcePropertyName, true);

            if (itemsSourcePropertyInfo != null)
            {
                // The source value must be an IEnumerable<EditorSelectOption>, because a non-null
                // value of any other type makes this cast throw InvalidCastException.
                var values = (IEnumerable<EditorSelectOption>)itemsSourcePropertyInfo.GetValue(editObject);

                if (values != null)
                {
                    // ToArray copies the options, so later changes to the source property do not
                    // reach this lookup. The client shows each option's Name and stores its Value.
                    return new GridLookup
                    {
                        allowClearing = isNullable,
                        dataSource = values.ToArray(),
                        displayExpr = "Name",
                        valueExpr = "Value"
                    };
                }
            }

            // A null lookup leaves the column as a plain string column with no option list.
            return null;
        }

        private static GridLookup CreateLookup(Type nonNullableType, PropertyDescriptor descriptor, bool isNullable, EditorBuildOptions options)
        {
            // All values from Enum.GetValues are handed to EditorHelpers to build the options.
            // allowClearing is true only for Nullable<TEnum> properties.
            IList<EditorSelectOption> enumValues = Common.EditorHelpers.GetSelectOptionsFromEnumList(Enum.GetValues(nonNullableType).Cast<Enum>());

            return new GridLookup
            {
                allowClearing = isNullable,
                dataSource = enumValues.ToArray(),
                displayExpr = "Name",
                valueExpr = "Value"
            };
        }
    }
}
