using System.ComponentModel;
using Emby.Web.GenericEdit.Properties;

namespace Emby.Web.GenericEdit.PropertyDiff
{
    /// <summary>
    /// Change information for a single property.
    /// See <see cref="PropertyChangeDetector.DetectObjectPropertyChanges"/> 
    /// </summary>
    public class PropertyChangeInfo
    {
        /// <summary>
        /// The name of the particular properties which has a changed value.
        /// </summary>
        public string PropertyName { get; set; }

        /// <summary>
        /// The name of the particular property with a changed value including dotted path of the parent's.
        /// </summary>
        public string PropertyPath { get; set; }
        
        /// <summary>
        /// The name of the parent property (child object)
        /// </summary>
        public string ParentPath { get; set; }

        /// <summary>
        /// When detecting changes, we iterate using DescriptorProperty. Save a reference here, to know more about the type diff.
        /// </summary>
        public PropertyDescriptor Descriptor { get; set; }

        /// <summary>
        /// Here we save the non-boxed (no string) object value.
        /// </summary>
        public object OldValue { get; set; }

        /// <summary>
        /// Here we save the new non-boxed (no string) object value.
        /// </summary>
        public object NewValue { get; set; }

        /// <summary>
        /// Here we save the string-boxed value.
        /// </summary>
        public string OldString { get; set; }

        /// <summary>
        /// Here we save the string-boxed value.
        /// </summary>
        public string NewString { get; set; }

        /// <summary>
        /// The resource format is "{0}: Original: {1}, Actual: {2}". A null OldString or NewString
        /// prints as empty, e.g. "Opts.Port: Original: , Actual: 8080".
        /// </summary>
        public override string ToString()
        {
            return string.Format(Resources.PropertyChangeInfo_ToString_0_Original_1_Actual_2, PropertyPath, OldString, NewString);
        }
    }
}
