/*
 * A list of EditableObjectBase items that also serves as an IEditableObjectCollection, so callers
 * can enumerate the same items as IEditableObject while List methods stay typed to the base class.
 */
using System.Collections;
using System.Collections.Generic;
using MediaBrowser.Model.GenericEdit;

namespace Emby.Web.GenericEdit
{
    /// <summary>
    /// Collection class for IEditableItems.
    /// </summary>
    public class EditableObjectCollection : List<EditableObjectBase>, IEditableObjectCollection
    {
        public EditableObjectCollection()
        {
        }

        public EditableObjectCollection(IEnumerable<EditableObjectBase> collection) : base(collection)
        {
        }

        public EditableObjectCollection(int capacity) : base(capacity)
        {
        }

        IEnumerator<IEditableObject> IEnumerable<IEditableObject>.GetEnumerator()
        {
            // Enumerator covariance lets the typed list enumerator be returned as an enumerator of
            // IEditableObject without copying any items.
            return ((IEnumerable<EditableObjectBase>)this).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
