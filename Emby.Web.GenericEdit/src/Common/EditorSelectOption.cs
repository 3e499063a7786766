/*
 * Option records for radio and select editors; the select option's constructors differ in whether
 * they set a description, the styling fields, or a shortened name for long text.
 */
namespace Emby.Web.GenericEdit.Common
{
    public class EditorRadioOption
    {
        /// <summary>
        /// Both radio constructors start options enabled.
        /// </summary>
        public EditorRadioOption()
        {
            IsEnabled = true;
        }

        public EditorRadioOption(object value, string primaryText, string secondaryText)
        {
            Value = value;
            PrimaryText = primaryText;
            SecondaryText = secondaryText;
            IsEnabled = true;
        }

        public object Value { get; set; }
        public string PrimaryText { get; set; }
        public string SecondaryText { get; set; }
        public bool IsEnabled { get; set; }
        public EditableObjectBase Children { get; set; }
    }

    public class EditorSelectOption
    {
        /// <summary>
        /// Unlike the other constructors, this one leaves IsEnabled false.
        /// </summary>
        public EditorSelectOption()
        {
        }

        public EditorSelectOption(string value, string name, bool isEnabled = true, string color = null, string displayHint = null, string toolTip = null, string filterValue = null)
        {
            Value = value;
            Name = name;
            IsEnabled = isEnabled;
            Color = color;
            DisplayHint = displayHint;
            ToolTip = toolTip;
            FilterValue = filterValue;
        }
        /// <summary>
        /// Sets only the value, name and description, leaving color, hint, tooltip and filter
        /// fields null.
        /// </summary>
        public EditorSelectOption(string value, string name, string description)
        {
            Value = value;
            Name = name;
            Description = description;
            IsEnabled = true;
        }
        public EditorSelectOption(int maxTextLength, string value, string name, bool isEnabled = true, string color = null, string displayHint = null, string toolTip = null, string filterValue = null)
        {
            Value = value;
            Name = name;
            IsEnabled = isEnabled;
            Color = color;
            DisplayHint = displayHint;
            ToolTip = toolTip;
            FilterValue = filterValue;
            // A long name gets a shortened copy of its first maxTextLength characters plus an
            // ellipsis, and the full name becomes the tooltip unless one was given: with
            // maxTextLength 5 and Name "Television", ShortName is "Telev…" and ToolTip is
            // "Television".
            if (Name != null && Name.Length > maxTextLength)
            {
                if (string.IsNullOrEmpty(ToolTip))
                {
                    ToolTip = Name;
                }
                ShortName = Name.Substring(0, maxTextLength) + "…";
            }
        }
        public string Value { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Stays null unless the name exceeded the limit passed to the truncating constructor.
        /// </summary>
        public string ShortName { get; set; }
        public string DisplayHint { get; set; }
        public string FilterValue { get; set; }
        public string ToolTip { get; set; }
        public string Color { get; set; }
        public bool IsEnabled { get; set; }
        public string Description { get; set; }
    }
}
