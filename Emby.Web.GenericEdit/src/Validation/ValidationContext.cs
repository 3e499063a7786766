/*
 * Holds the state for one level of validating an EditableObjectBase tree. The root context builds
 * the editor container from the object and starts at its EditorRoot. CreateChildContext steps into
 * a child property and pairs the child object with its matching EditorGroup. Contexts made this
 * way share one Container and one ValidationErrorList, so errors added at any depth collect in the
 * list that GetResult hands back.
 */
using System;
using System.ComponentModel;
using System.Linq;

namespace Emby.Web.GenericEdit.Validation
{
    public class ValidationContext
    {
        internal ValidationContext(EditableObjectBase currentObject)
        {
            LocalId = string.Empty;
            ParentContext = null;
            CurrentObject = currentObject;
            // CreateEditContainer must return an EditObjectContainer here; any other
            // IEditObjectContainer implementation makes this cast throw.
            Container = (EditObjectContainer)currentObject.CreateEditContainer();
            CurrentEditorGroup = Container.EditorRoot;
            ErrorList = new ValidationErrorList();
        }

        private ValidationContext(string localId, ValidationContext parentContext, EditObjectContainer container, Editors.EditorGroup currentEditorGroup,
            EditableObjectBase currentObject, ValidationErrorList errorList)
        {
            LocalId = localId;
            ParentContext = parentContext;
            Container = container;
            CurrentEditorGroup = currentEditorGroup;
            CurrentObject = currentObject;
            ErrorList = errorList;
        }

        /// <summary>
        /// Joins the parent chain with dots and trims stray dots: the root gives "." and trims to
        /// empty, a child "Network" gives "Network", and its child "Proxy" gives "Network.Proxy".
        /// </summary>
        public string FullId => (ParentContext?.FullId + "." + LocalId).Trim('.');
        public string LocalId { get; }

        public ValidationContext ParentContext { get; }

        public EditObjectContainer Container { get; }
        public Editors.EditorGroup CurrentEditorGroup { get; }
        public EditableObjectBase CurrentObject { get; }
        public ValidationErrorList ErrorList { get; }

        public bool HasErrors => ErrorList.Count > 0;

        /// <summary>
        /// Adds a validation error for the given property name.
        /// To add a validation for a certain property, override the <see cref="EditableObjectBase.Validate"/> of the object you would like to validate,
        /// and call this method.
        /// </summary>
        /// <param name="propertyName">The name of the property ("Name" or "Title").</param>
        /// <param name="message">The error message to display.</param>
        public void AddValidationError(string propertyName, string message)
        {
            // The property must have an editor item in the current group, matched by Name, so the
            // error can be tied to an input; otherwise this throws.
            var editor = CurrentEditorGroup.EditorItems.FirstOrDefault(e => e.Name == propertyName);
            if (editor == null)
                throw new InvalidOperationException($"An editor of id '{propertyName}' could not be found");

            string trimmedStringValue = null;
            var prop = TypeDescriptor.GetProperties(CurrentObject).Find(propertyName, false);
            if (prop != null)
            {
                trimmedStringValue = prop.GetValue(CurrentObject)?.ToString();

                // Long values are shortened for display: a 25-character value keeps its first 20
                // characters followed by "...".
                if (trimmedStringValue?.Length > 20)
                    trimmedStringValue = trimmedStringValue.Substring(0, 20) + "...";
            }

            var error = new ValidationError(editor.Id, editor.EditorType, propertyName, editor.DisplayName,
                trimmedStringValue, message);
            ErrorList.Add(error);
        }

        public void AddValidationError(string message)
        {
            // An error not tied to a property is filed against the group itself, using the dotted
            // FullId as editor id and the object's EditorTitle as display name.
            var error = new ValidationError(FullId, Common.EditorTypes.Group, string.Empty, CurrentObject.EditorTitle, null,
                message);
            ErrorList.Add(error);
        }

        public ValidationResult GetResult()
        {
            return new ValidationResult(this);
        }

        internal ValidationContext CreateChildContext(string propertyName)
        {
            // Each check below throws InvalidOperationException: the property must exist, be typed
            // as EditableObjectBase or a subclass, hold a non-null value, and have an editor item
            // of the same name that is an EditorGroup.
            var descriptor = TypeDescriptor.GetProperties(CurrentObject).Find(propertyName, false);
            if (descriptor == null)
                throw new InvalidOperationException("Property not found: " + propertyName);
            if (!typeof(EditableObjectBase).IsAssignableFrom(descriptor.PropertyType))
                throw new InvalidOperationException(
                    $"Property '{propertyName}' is not of type '{nameof(EditableObjectBase)}'");

            var childObject = (EditableObjectBase) descriptor.GetValue(CurrentObject);
            if (childObject == null)
                throw new InvalidOperationException($"Property '{propertyName}' is null");

            var childEditor = CurrentEditorGroup.EditorItems.FirstOrDefault(e => e.Name == propertyName);
            if (childEditor == null)
                throw new InvalidOperationException(
                    $"A child editor group of name '{propertyName}' could not be found");
            var childEditorGroup = childEditor as Editors.EditorGroup;
            if (childEditorGroup == null)
                throw new InvalidOperationException(
                    $"This child editor of name '{propertyName}' is not an editor group");

            // The child reuses this context's container and error list, so its errors land in the
            // same list.
            return new ValidationContext(propertyName, this, Container, childEditorGroup, childObject, ErrorList);
        }
    }
}
