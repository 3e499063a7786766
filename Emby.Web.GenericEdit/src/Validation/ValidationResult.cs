/*
 * Snapshot of a validation context's container and object; ErrorList is the same list instance the
 * contexts wrote to, not a copy, so HasErrors reflects any later additions.
 */
namespace Emby.Web.GenericEdit.Validation
{
    public class ValidationResult
    {
        internal ValidationResult(ValidationContext context)
        {
            Container = context.Container;
            EditableObject = context.CurrentObject;
            ErrorList = context.ErrorList;
        }

        public EditObjectContainer Container { get; }
        public EditableObjectBase EditableObject { get; }
        public ValidationErrorList ErrorList { get; }

        public bool HasErrors => ErrorList.Count > 0;

        public string GetErrorMessage()
        {
            return ErrorList.CreateMesssage();
        }
    }
}
