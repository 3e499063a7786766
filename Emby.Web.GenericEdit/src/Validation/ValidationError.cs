using Emby.Web.GenericEdit.Common;

namespace Emby.Web.GenericEdit.Validation
{
    /// <summary>
    /// The parameterless constructor and settable properties let a serializer rebuild the error.
    /// </summary>
    public class ValidationError
    {
        public ValidationError(string editorId, EditorTypes? editorType, string propertyName, string propertyDisplayName, string stringValue, string errorMessage)
        {
            EditorId = editorId;
            EditorType = editorType;
            PropertyName = propertyName;
            PropertyDisplayName = propertyDisplayName;
            StringValue = stringValue;
            ErrorMessage = errorMessage;
        }

        public ValidationError()
        {
        }

        /// <summary>
        /// A unique identifier of the editor that failed validation.
        /// </summary>
        public string EditorId { get; set; }

        /// <summary>
        /// The type of the failing editor.
        /// </summary>
        public EditorTypes? EditorType { get; set; }

        /// <summary>
        /// The property name - or full property path if it belongs to a child object (including dots as delimiters between levels).
        /// </summary>
        public string PropertyName { get; set; }
        
        /// <summary>
        /// The display name of the input which failed validation.
        /// This is for the application, not for the user. In faulty cases, another frontend application might have a different structure, different labels etc.
        /// </summary>
        public string PropertyDisplayName { get; set; }

        /// <summary>
        /// The current value, if available.
        /// </summary>
        public string StringValue { get; set; }

        public string ErrorMessage { get; set; }

        /// <summary>
        /// Example output: "Port: must be positive". A null display name leaves only ": " and the
        /// message.
        /// </summary>
        public override string ToString()
        {
            return PropertyDisplayName + ": " + ErrorMessage;
        }
    }
}
