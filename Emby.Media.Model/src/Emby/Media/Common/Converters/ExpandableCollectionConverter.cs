/*
 * Makes a collection show as a one-line item count that expands into its items: ConvertTo supplies
 * the text, GetProperties builds one ItemDescriptor per item, and each descriptor returns the item
 * it captured whatever component it is asked about.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace Emby.Media.Common.Converters
{
    /// <summary>
    /// Shows a collection as "(n items)" that expands into one read-only property per item,
    /// named by its index.
    /// </summary>
    public class ExpandableCollectionConverter : ExpandableObjectConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // Only string conversion of an ICollection is changed; e.g. a list of three gives "(3
            // items)". Other targets and values go to the base converter.
            if (destinationType == typeof(string) && value is ICollection collection)
            {
                return $"({collection.Count} items)";
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            // Any IEnumerable is expanded, even one that is not an ICollection; the items are read
            // once here, and the descriptors keep these item references.
            var items = (value as IEnumerable)?.Cast<object>().ToList();
            if (items == null)
            {
                return base.GetProperties(context, value, attributes);
            }

            // Names follow enumeration order, so a list of two gives the properties [0] and [1].
            return new PropertyDescriptorCollection(items.Select((item, index) => (PropertyDescriptor)new ItemDescriptor(index, item)).ToArray());
        }

        private sealed class ItemDescriptor : PropertyDescriptor
        {
            private readonly object item;

            public ItemDescriptor(int index, object item)
                : base($"[{index}]", null)
            {
                this.item = item;
            }

            public override Type ComponentType => typeof(IEnumerable);

            public override bool IsReadOnly => true;

            /// <summary>
            /// A null item has no runtime type, so object is reported instead.
            /// </summary>
            public override Type PropertyType => item?.GetType() ?? typeof(object);

            public override bool CanResetValue(object component) => false;

            public override object GetValue(object component) => item;

            /// <summary>
            /// Reset and set do nothing, in line with IsReadOnly being true.
            /// </summary>
            public override void ResetValue(object component)
            {
            }

            public override void SetValue(object component, object value)
            {
            }

            public override bool ShouldSerializeValue(object component) => false;
        }
    }
}
