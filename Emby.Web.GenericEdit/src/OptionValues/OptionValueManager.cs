/*
 * Records which properties of an object differ from a baseline as a flat list of path and text
 * pairs, and writes such a list back onto an object. GetOptionValues walks both objects'
 * descriptors in step, with acceptance rules close to EditorBuilder's, and builds each path with
 * the same id helper and colitemN item names, so paths line up with editor ids. Values are
 * compared by their invariant text form, and only differences are kept. ApplyOptionValues splits
 * each path on dots, walks through child objects and collection items, parses the text into the
 * final property's type and returns the entries it could not apply.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Emby.Web.GenericEdit.Factory;
using MediaBrowser.Model.GenericEdit;
using MediaBrowser.Model.Serialization;
using IgnoreDataMemberAttribute = System.Runtime.Serialization.IgnoreDataMemberAttribute;

namespace Emby.Web.GenericEdit.OptionValues
{
    public static class OptionValueManager
    {
        /// <summary>
        /// Must match the colitem{i} names EditorBuilder gives collection item groups; both
        /// CollectCollection and ResolveChild depend on it.
        /// </summary>
        private const string CollectionItemPrefix = "colitem";

        public static PropertyOptionValues GetOptionValues(object baselineObject, object currentObject, EditorBuildOptions options = null)
        {
            if (baselineObject == null) throw new ArgumentNullException(nameof(baselineObject), $"{nameof(OptionValueManager)}");
            if (currentObject == null) throw new ArgumentNullException(nameof(currentObject), $"{nameof(OptionValueManager)}");
            // An exact runtime type match is required, so a derived instance against a base-type
            // baseline is rejected.
            if (baselineObject.GetType() != currentObject.GetType())
                throw new ArgumentException("GetOptionValues: Both objects must be of the same type.", nameof(currentObject));

            // The default includes child objects and collections, unlike a default-constructed
            // EditorBuildOptions; non-browsable, read-only and ignored properties stay excluded.
            if (options == null) options = new EditorBuildOptions { IncludeChildObjects = true };

            var result = new PropertyOptionValues();
            var descriptors = TypeDescriptor.GetProperties(currentObject);
            // Descriptors taken from currentObject are read on both objects, which works because
            // the types were checked equal above.
            CollectRecursive(descriptors, baselineObject, currentObject, null, options, new EditorFactoryBase(), result);
            return result;
        }

        public static PropertyOptionValues ApplyOptionValues(object targetObject, PropertyOptionValues optionValues)
        {
            if (targetObject == null) throw new ArgumentNullException(nameof(targetObject), $"{nameof(OptionValueManager)}");

            var unmatched = new PropertyOptionValues();
            // A null list applies nothing and returns an empty unmatched list.
            if (optionValues == null) return unmatched;

            foreach (var optionValue in optionValues)
            {
                // Entries are applied in order, so when two with the same path both succeed, the
                // later value wins; each failure is returned to the caller.
                if (!TryApplyOptionValue(targetObject, optionValue))
                    unmatched.Add(optionValue);
            }

            return unmatched;
        }

        private static void CollectRecursive(PropertyDescriptorCollection descriptors, object baselineObject,
            object currentObject, string parentPath, EditorBuildOptions options, EditorFactoryBase editorFactory, PropertyOptionValues result)
        {
            foreach (PropertyDescriptor descriptor in descriptors)
            {
                // Button and description carriers and compound editor types are UI-only and never
                // produce values, whatever the options.
                if (IsFunctionalProperty(descriptor, editorFactory)) continue;

                var typeCode = Type.GetTypeCode(Nullable.GetUnderlyingType(descriptor.PropertyType) ?? descriptor.PropertyType);

                bool isCollection = typeof(IEditableObjectCollection).IsAssignableFrom(descriptor.PropertyType);
                // Unlike EditorBuilder, a type whose converter goes both to and from string counts
                // as a plain value even if it has child properties, so it is stored as one text
                // value.
                bool isComplexObject = !isCollection && CanRoundTrip(descriptor.Converter) == false
                                                     && typeCode == TypeCode.Object
                                                     && descriptor.GetChildProperties() is {Count: > 0};
                bool isIgnored = descriptor.Attributes.OfType<MediaBrowser.Model.Serialization.IgnoreDataMemberAttribute>().Any() || descriptor.Attributes.OfType<IgnoreDataMemberAttribute>().Any();

                bool isAcceptable = descriptor.IsBrowsable || options.IncludeNonBrowsable;
                // No compound-type exception is needed here, because those properties were already
                // skipped above.
                if (!isComplexObject && !isCollection)
                    isAcceptable = isAcceptable && (!descriptor.IsReadOnly || options.IncludeReadOnly);
                else
                    isAcceptable = isAcceptable && options.IncludeChildObjects;
                isAcceptable = isAcceptable && (!isIgnored || options.IncludeIgnored);
                if (!isAcceptable) continue;

                var propertyId = Emby.Web.GenericEdit.Common.EditorHelpers.BuildEditorId(parentPath, descriptor.Name);

                var baselineValue = descriptor.GetValue(baselineObject);
                var currentValue = descriptor.GetValue(currentObject);

                if (isCollection)
                    CollectCollection(
                        baselineCollection: baselineValue as IEditableObjectCollection,
                        currentCollection: currentValue as IEditableObjectCollection,
                        parentPath: propertyId,
                        options: options,
                        editorFactory: editorFactory,
                        result: result);
                else if (isComplexObject)
                {
                    // If either side of a complex property is null, its subtree is skipped, so
                    // setting a child object that was null in the baseline records nothing.
                    if (baselineValue != null && currentValue != null)
                        CollectRecursive(
                            descriptors: descriptor.GetChildProperties(),
                            baselineObject: baselineValue,
                            currentObject: currentValue,
                            parentPath: propertyId,
                            options: options,
                            editorFactory: editorFactory,
                            result: result);
                }
                else
                {
                    // A property whose text form cannot be made on either side is skipped;
                    // otherwise only an ordinal text difference is recorded. Example: bool true
                    // against false records "false", while an empty string against null formats as
                    // null on both sides and records nothing.
                    if (TryFormatValue(descriptor.Converter, baselineValue, out var baselineText) &&
                        TryFormatValue(descriptor.Converter, currentValue, out var currentText) &&
                        !string.Equals(baselineText, currentText, StringComparison.Ordinal))
                    {
                        result.Add(new PropertyOptionValue
                        {
                            PropertyPath = propertyId,
                            Value = currentText // May be null to represent a cleared value.
                        });
                    }
                }
            }
        }

        private static void CollectCollection(IEditableObjectCollection baselineCollection,
            IEditableObjectCollection currentCollection, string parentPath,
            EditorBuildOptions options, EditorFactoryBase editorFactory, PropertyOptionValues result)
        {
            // A null current collection records nothing; a null baseline collection makes every
            // item compare against a fresh default instance.
            if (currentCollection == null) return;

            var baselineItems = baselineCollection?.ToList();
            var currentItems = currentCollection.ToList();

            for (int index = 0; index < currentItems.Count; index++)
            {
                var currentItem = currentItems[index];
                // Null items are skipped but still use up an index, so later items keep their
                // colitem numbers.
                if (currentItem == null) continue;

                // If a baseline exists at the same index with the same type, compare against it.
                // Otherwise, compare against a default instance, so any non-default value is captured.
                bool hasMatchingBaselineItem = baselineItems != null && index < baselineItems.Count
                                                && baselineItems[index]?.GetType() == currentItem.GetType();
                var baselineItem = hasMatchingBaselineItem ? baselineItems[index] : CreateBaselineItem(currentItem);

                // With no matching baseline item, an item type without a usable parameterless
                // constructor yields no baseline and the item is skipped.
                if (baselineItem == null) continue;

                // Example: the item at index 2 gets a parent path built from parentPath and
                // colitem2.
                var itemParentPath = Emby.Web.GenericEdit.Common.EditorHelpers.BuildEditorId(parentPath, string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}{1}", CollectionItemPrefix, index));
                CollectRecursive(
                    descriptors: TypeDescriptor.GetProperties(currentItem),
                    baselineObject: baselineItem,
                    currentObject: currentItem,
                    parentPath: itemParentPath,
                    options: options,
                    editorFactory: editorFactory,
                    result: result);
            }
        }

        private static object CreateBaselineItem(object currentItem)
        {
            try
            {
                return Activator.CreateInstance(currentItem.GetType());
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static bool TryApplyOptionValue(object targetObject, PropertyOptionValue optionValue)
        {
            // A null entry or an entry with a null or empty path fails.
            if (string.IsNullOrEmpty(optionValue?.PropertyPath)) return false;

            // Every segment but the last selects a child object or collection item, and the last
            // names the property to set. Example: Items.colitem1.Name resolves Items, then the
            // item at index 1, then sets Name on it.
            var segments = optionValue.PropertyPath.Split('.');
            object component = targetObject;

            for (int index = 0; index < segments.Length - 1; index++)
            {
                component = ResolveChild(component, segments[index]);
                if (component == null) return false;
            }

            // Read-only properties are rejected even if they were collected with IncludeReadOnly,
            // so such entries come back as unmatched.
            var descriptor = FindDescriptor(component, segments[segments.Length - 1]);
            if (descriptor == null || descriptor.IsReadOnly) return false;
            if (!TryParseValue(descriptor, optionValue.Value, out var value)) return false;

            try
            {
                // Setter exceptions count as a failed entry instead of stopping the whole apply.
                descriptor.SetValue(component, value);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static object ResolveChild(object component, string segment)
        {
            // A colitem segment is read as an index only when the current object is an editable
            // collection; anywhere else it is looked up as a property name.
            if (component is IEditableObjectCollection collection
                && segment.StartsWith(CollectionItemPrefix, StringComparison.Ordinal))
            {
                string indexText = segment.Substring(CollectionItemPrefix.Length);
                // An out-of-range index gives null through ElementAtOrDefault, and a non-numeric
                // suffix also gives null, so the caller stops and reports the entry unmatched.
                return int.TryParse(indexText, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out int index)
                    ? collection.ElementAtOrDefault(index)
                    : null;
            }

            var descriptor = FindDescriptor(component, segment);
            return descriptor?.GetValue(component);
        }

        private static PropertyDescriptor FindDescriptor(object component, string propertyName)
        {
            // Find with ignoreCase false makes property names case-sensitive; a missing name gives
            // null.
            return TypeDescriptor.GetProperties(component).Find(propertyName, false);
        }

        /// <summary>
        /// Determines whether a property descriptor represents a functional (non-data) property
        /// that must be skipped while collecting option values.
        /// </summary>
        private static bool IsFunctionalProperty(PropertyDescriptor descriptor, EditorFactoryBase editorFactory)
        {
            return
                // Button/compound-editor metadata holders.
                editorFactory.IsCompoundEditorType(descriptor)
                // Button-body carriers and description carriers are UI metadata, not data.
                || descriptor.Attributes.OfType<MediaBrowser.Model.Attributes.IsButtonForAttribute>().Any()
                || descriptor.Attributes.OfType<MediaBrowser.Model.Attributes.IsDescriptionForAttribute>().Any();
        }

        /// <summary>
        /// Determines if a value can round trip from object to string and back.
        /// </summary>
        private static bool CanRoundTrip(TypeConverter converter)
        {
            // A converter counts only if it converts both to and from string; a null converter
            // does not.
            return converter != null
                   && converter.CanConvertTo(typeof(string))
                   && converter.CanConvertFrom(typeof(string));
        }

        private static bool TryFormatValue(TypeConverter converter, object value, out string text)
        {
            text = null;
            // Null formats as null, which is also how an empty string formats below, so the two
            // compare equal.
            if (value == null) return true; // null is a valid (cleared) value.

            // Common types use fixed invariant formats, so text compares and parses the same under
            // any culture; G17 and G9 keep enough digits for a double or float to parse back to
            // the same value.
            switch (value)
            {
                case string stringValue:
                    text = string.IsNullOrEmpty(stringValue) ? null : stringValue;
                    return true;
                case bool boolValue:
                    // Lowercase true and false, which bool.Parse in TryParseValue accepts.
                    text = boolValue ? "true" : "false";
                    return true;
                case Enum enumValue:
                    // Gives the enum name, or numeric text for undefined values; Enum.Parse in
                    // TryParseValue reads either back.
                    text = enumValue.ToString();
                    return true;
                case double doubleValue:
                    text = doubleValue.ToString("G17", System.Globalization.CultureInfo.InvariantCulture);
                    return true;
                case float floatValue:
                    text = floatValue.ToString("G9", System.Globalization.CultureInfo.InvariantCulture);
                    return true;
                case decimal decimalValue:
                    text = decimalValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    return true;
                case DateTime dateTimeValue:
                    text = dateTimeValue.ToString("O", System.Globalization.CultureInfo.InvariantCulture); // Round-trip ("O") format - same as for DateTimeOffset, ok.
                    return true;
                case DateTimeOffset dateTimeOffsetValue:
                    text = dateTimeOffsetValue.ToString("O", System.Globalization.CultureInfo.InvariantCulture); // Round-trip ("O") format - same as for DateTime, ok.
                    return true;
                default:
                    // Other types fall back to the property's converter and are left out of the
                    // comparison when it cannot go both ways or throws.
                    if (CanRoundTrip(converter) == false) return false;
                    try
                    {
                        text = converter.ConvertToInvariantString(value);
                        return true;
                    }
                    catch (Exception)
                    {
                        return false;
                    }
            }
        }

        private static bool TryParseValue(PropertyDescriptor descriptor, string text, out object value)
        {
            value = null;
            var underlyingType = Nullable.GetUnderlyingType(descriptor.PropertyType);
            var propertyType = underlyingType ?? descriptor.PropertyType;

            // Null text clears the property only for nullable value types and reference types; for
            // a plain value type such as int it fails and the entry is reported unmatched.
            if (text == null) return (underlyingType != null) || !descriptor.PropertyType.IsValueType;

            try
            {
                if (propertyType == typeof(string))
                {
                    value = text;
                    return true;
                }

                if (propertyType.IsEnum)
                {
                    // Case is ignored, so names that differ only in case parse alike.
                    value = Enum.Parse(propertyType, text, ignoreCase: true);
                    return true;
                }

                if (propertyType == typeof(bool)) { value = bool.Parse(text); return true; }
                if (propertyType == typeof(double)) { value = double.Parse(text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture); return true; }
                if (propertyType == typeof(float)) { value = float.Parse(text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture); return true; }
                if (propertyType == typeof(decimal)) { value = decimal.Parse(text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture); return true; }
                if (propertyType == typeof(DateTime)) { value = DateTime.Parse(text, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.RoundtripKind); return true; }
                if (propertyType == typeof(DateTimeOffset)) { value = DateTimeOffset.Parse(text, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.RoundtripKind); return true; }

                // Other types use the descriptor's converter; any parse or conversion exception
                // becomes a failed entry.
                var converter = descriptor.Converter;
                if (converter != null && converter.CanConvertFrom(typeof(string)))
                {
                    value = converter.ConvertFromInvariantString(text);
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }

            // Reached when no parser or converter fits the type.
            return false;
        }
    }
}
