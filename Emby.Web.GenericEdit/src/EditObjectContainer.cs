using System;
using Emby.Web.GenericEdit.Editors;
using MediaBrowser.Model.GenericEdit;

namespace Emby.Web.GenericEdit
{
    /// <summary>
    /// The Emby serializer doesn't allow general object with properties to be serialized to boxed JSON.
    /// This class is a container for edit object + default object + the serializable editor definition,
    /// so the Emby Serializer can serialize anything to JSON and get back.
    /// </summary>
    public class EditObjectContainer : IEditObjectContainer
    {
        /// <summary>
        /// The parameterless constructor lets a serializer recreate the container when reading JSON
        /// back.
        /// </summary>
        public EditObjectContainer()
        {
        }

        public EditObjectContainer(object editObject, object defaultObject, EditorRoot editorRoot)
        {
            Object = editObject;
            DefaultObject = defaultObject;
            EditorRoot = editorRoot;
            // Only the short type name is stored, without the namespace. A null editObject throws
            // here.
            TypeName = Object.GetType().Name;
        }

        public object Object { get; set; }
        public object DefaultObject { get; set; }
        public string TypeName { get; set; }
        public EditorRoot EditorRoot { get; set; }
    }
}
