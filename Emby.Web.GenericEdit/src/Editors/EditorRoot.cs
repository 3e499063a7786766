/*
 * Describes the top-level group of an edit form, which also carries property conditions and
 * postback actions.
 */
using Emby.Web.GenericEdit.Actions;
using Emby.Web.GenericEdit.Conditions;

namespace Emby.Web.GenericEdit.Editors
{
    public class EditorRoot : EditorGroup
    {
        public EditorRoot()
        {
        }

        /// <summary>
        /// Fixes the name to ROOT and the parent to null, so Id is built from those two values.
        /// </summary>
        public EditorRoot(string title, EditorBase[] editorItems, PropertyCondition[] propertyConditions, PostbackAction[] postbackActions, EditorButtonItem titleButton) : base(title, editorItems, "ROOT", null, titleButton)
        {
            PropertyConditions = propertyConditions;
            PostbackActions = postbackActions;
        }

        public PropertyCondition[] PropertyConditions { get; set; }

        public PostbackAction[] PostbackActions { get; set; }
    }
}
