using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Emby.Web.GenericEdit.Common;
using Emby.Web.GenericEdit.Factory;

namespace Emby.Web.GenericEdit.PropertyDiff
{
    /// <summary>
    /// Property change detection.
    /// 
    /// How to use:
    /// 
    /// Call the static <see cref="DetectObjectPropertyChanges"/> to produce a <see cref="List{PropertyChangeInfo}"/>
    /// containing all properties on all levels which have changes.
    /// You should pass the same <see cref="EditorBuildOptions"/> you used to build your editor.
    /// </summary>
    public static class PropertyChangeDetector
    {
        /// <summary>
        /// Detects an object of the same type for changes properties.
        /// </summary>
        /// <param name="oldObject"></param>
        /// <param name="newObject"></param>
        /// <param name="options">(Optional) Passing the same options used to build your editor is highly recommended, because you don't want props to be part of the detection you didn't show to the user.</param>
        public static List<PropertyChangeInfo> DetectObjectPropertyChanges(object oldObject, object newObject, EditorBuildOptions options = null)
        {
            if (oldObject == null)
                throw new ArgumentNullException(nameof(oldObject), "PropertyChangeDetector");

            if (newObject == null)
                throw new ArgumentNullException(nameof(newObject), "PropertyChangeDetector");

            // The runtime types must match exactly. A derived instance compared with its base type
            // throws.
            if (oldObject.GetType() != newObject.GetType())
                throw new ArgumentException("DetectObjectPropertyChanges: Both objects must be of the same type.", nameof(newObject));

            // This default matches the one in EditableObjectBase.GetEditorBuildOptions, so editor
            // and detection see the same child properties.
            if (options == null)
                options = new EditorBuildOptions { IncludeChildObjects = true };

            // The root type name starts every path, so paths from different types never collide.
            List<PropertyChangeInfo> result = DetectChangesRecursive(TypeDescriptor.GetProperties(oldObject), oldObject, newObject, oldObject.GetType().Name, options);

            return result;
        }

        private static List<PropertyChangeInfo> DetectChangesRecursive(PropertyDescriptorCollection descriptors, object oldObject, object newObject, string parentPath, EditorBuildOptions options)
        {
            // we need the "changed properties" separated from the childs, so the changed properties arrive first afterwards.
            var items = new List<PropertyChangeInfo>();
            var childs = new List<PropertyChangeInfo>();

            foreach (PropertyDescriptor descriptor in descriptors)
            {
                // Nullable<T> is unwrapped, so an int? property is classified by Int32 and not as
                // an Object.
                var effectiveType = Nullable.GetUnderlyingType(descriptor.PropertyType) ?? descriptor.PropertyType;
                var typeCode = Type.GetTypeCode(effectiveType);

                // Only a non-primitive reference type that exposes sub-properties counts as a child object.
                // Any other object or struct is compared as a single value with Equals.
                bool isChildObject = typeCode == TypeCode.Object && !effectiveType.IsValueType && (descriptor.GetChildProperties()?.Count ?? 0) > 0;

                // A little convolution for NonBrowsable, because black list serializing from old emby code usually 
                // didn't set [Browsable(fase)]
                // The newly craeted Options class derived from EditableOptionsBase do.
                bool isIgnored = descriptor.Attributes.OfType<MediaBrowser.Model.Serialization.IgnoreDataMemberAttribute>().Any() || descriptor.Attributes.OfType<System.Runtime.Serialization.IgnoreDataMemberAttribute>().Any();
                // The filters apply in order. Browsable, then read-only for plain values or
                // IncludeChildObjects for children, then the ignore attributes. Any single failure
                // hides the property.
                bool show = descriptor.IsBrowsable || options.IncludeNonBrowsable;
                if (!isChildObject)
                {
                    show = show && (!descriptor.IsReadOnly || options.IncludeReadOnly);
                }
                else
                {
                    show = show && options.IncludeChildObjects; // Complex objects can never be ReadOnly, but are flagged this way anyway.
                }
                show = show && (!isIgnored || options.IncludeIgnored);

                if (show)
                {
                    var propPath = EditorHelpers.BuildEditorId(parentPath, descriptor.Name);
                    object oldValue = descriptor.GetValue(oldObject);
                    object newValue = descriptor.GetValue(newObject);
                    // Empty string and null count as equal. "" changed to null reports nothing,
                    // while "" changed to "a" reports null → "a".
                    if (typeCode == TypeCode.String)
                    {
                        // Empty strings and null are treated alike
                        // by converting string.Empty to null.
                        if ((string)oldValue == string.Empty)
                            oldValue = null;
                        if ((string)newValue == string.Empty)
                            newValue = null;
                    }

                    if (isChildObject)
                    {
                        // A child object is never reported itself. Only its leaf properties
                        // appear, with paths below propPath.
                        List<PropertyChangeInfo> childChanges = DetectChangesRecursive(descriptor.GetChildProperties(), oldValue, newValue, propPath, options);
                        childs.AddRange(childChanges);
                    }
                    else if (oldValue != null || newValue != null)
                    {
                        // Both null means unchanged. Null on the old side always counts as a
                        // change. Otherwise Equals decides, so a type without an Equals override
                        // reports a change whenever the instances differ.
                        if (oldValue == null || !oldValue.Equals(newValue))
                        {
                            var info = new PropertyChangeInfo
                            {
                                Descriptor = descriptor,
                                ParentPath = parentPath,
                                PropertyName = descriptor.Name,
                                PropertyPath = propPath,
                                OldValue = oldValue,
                                NewValue = newValue,
                                OldString = oldValue?.ToString(),
                                NewString = newValue?.ToString()
                            };
                            items.Add(info);
                        }
                    }
                }
            }

            // This level's own changes come first, then the changes of all child objects.
            items.AddRange(childs);
            return items;
        }
    }
}
