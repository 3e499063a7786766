/*
 * Adds option-value handling to editable objects by passing a baseline instance and this instance
 * to OptionValueManager, either to read their differences or to apply given values.
 */
using Emby.Web.GenericEdit.Elements;
using Emby.Web.GenericEdit.OptionValues;
using MediaBrowser.Model.GenericEdit;

namespace Emby.Web.GenericEdit
{
    public abstract class EditableOptionsBase : EditableObjectBase
    {
        /// <summary>
        /// This method shows the difference between a default instance and the current.
        /// </summary>
        public PropertyOptionValues GetOptionValues()
        {
            // The baseline is a fresh instance of the runtime type, so the derived class needs a
            // public parameterless constructor or CreateInstance throws.
            var bsl = System.Activator.CreateInstance(this.GetType());
            return OptionValueManager.GetOptionValues(bsl, this);
        }

        public PropertyOptionValues GetOptionValues(EditableOptionsBase baselineOptions)
        {
            return OptionValueManager.GetOptionValues(baselineOptions, this);
        }

        public PropertyOptionValues ApplyOptionValues(PropertyOptionValues optionValues)
        {
            return OptionValueManager.ApplyOptionValues(this, optionValues);
        }
    }
}
