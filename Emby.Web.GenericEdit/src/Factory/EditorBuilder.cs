/*
 * Turns an object's properties, found through TypeDescriptor, into a tree of editor descriptions
 * under an EditorRoot, which is wrapped with the edited and default objects in an
 * EditObjectContainer. BuildFromObject makes one EditorFactoryBase and two shared lists, then
 * CreateEditors walks the properties recursively. Collections become a group of per-item groups,
 * complex objects become a group of their own editors, and plain values get a single editor from
 * the factory. Every nested call appends visibility or enable conditions and postback actions to
 * the same two lists, which become arrays on the root only after the whole walk finishes. Each
 * level ends by folding runs of adjacent button items into button groups.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Emby.Web.GenericEdit.Actions;
using Emby.Web.GenericEdit.Common;
using Emby.Web.GenericEdit.Conditions;
using Emby.Web.GenericEdit.Editors;
using MediaBrowser.Model.Attributes;
using MediaBrowser.Model.GenericEdit;
using MediaBrowser.Model.Serialization;
using IgnoreDataMemberAttribute = System.Runtime.Serialization.IgnoreDataMemberAttribute;

namespace Emby.Web.GenericEdit.Factory
{
    public static class EditorBuilder
    {
        /// <summary>
        /// Builds an edit object from the given object
        /// </summary>
        public static EditObjectContainer BuildFromObject(object editObject, object defaultObject,
            string rootTitle, string rootDescription, bool featureRequiresPremiere, Emby.Web.GenericEdit.Elements.ButtonItem titleButton, EditorBuildOptions options)
        {
            // One factory instance is passed down the whole recursion, so every level shares the
            // same editor creation and compound-type rules.
            var editorFactory = new EditorFactoryBase();

            // These lists gather conditions and postback actions from every nesting level;
            // BuildEditorRoot turns them into arrays only after CreateEditors returns, so they
            // must be filled before then.
            var conditions = new List<PropertyCondition>();
            var postbackActions = new List<PostbackAction>();

            var titleEditor = editorFactory.CreateEditorButtonItem(titleButton, nameof(EditorRoot.TitleButton), null);
            var rootEditor = BuildEditorRoot(editObject, rootTitle, rootDescription, featureRequiresPremiere, titleEditor, options, editorFactory, conditions, postbackActions);

            var result = new EditObjectContainer(editObject, defaultObject, rootEditor);
            return result;
        }

        /// <summary>
        /// Builds the outer container for an object being edited
        /// </summary>
        private static EditorRoot BuildEditorRoot(
            object editObject, string rootTitle, string rootDescription,
            bool featureRequiresPremiere, EditorButtonItem titleButton,
            EditorBuildOptions options, EditorFactoryBase editorFactory, List<PropertyCondition> conditions,
            List<PostbackAction> postbackActions)
        {
            // TypeDescriptor.GetProperties is given the instance, not the type, so descriptors
            // supplied for that instance are used.
            var descriptors = TypeDescriptor.GetProperties(editObject);
            // A null parentId puts the top-level editors at the root; this call also fills
            // conditions and postbackActions, which is why the arrays below are built after it.
            var editors = CreateEditors(editObject, descriptors, null, options, editorFactory, conditions, postbackActions);

            var result = new EditorRoot(
                title: rootTitle,
                editorItems: editors.ToArray(),
				propertyConditions: conditions.ToArray(),
                postbackActions: postbackActions.ToArray(),
                titleButton: titleButton);

            result.Description = rootDescription;
            result.FeatureRequiresPremiere = featureRequiresPremiere;
			
            return result;
        }

		/// <summary>
        /// Creates a list of editors for a set of property descriptors
        /// </summary>
        private static List<EditorBase> CreateEditors(object editObject, PropertyDescriptorCollection descriptors, 
            string parentId, EditorBuildOptions options, EditorFactoryBase editorFactory,
            List<PropertyCondition> conditions, List<PostbackAction> postbackActions)
        {
            // Editors accepted at this level, in descriptor order; button and description carriers
            // may attach to an earlier entry here instead of being added.
            var editors = new List<EditorBase>();

            foreach (PropertyDescriptor descriptor in descriptors)
            {
                // Unwrapping Nullable<T> lets int? be classified like int: its type code is Int32,
                // so it never counts as complex or as a collection.
                var typeCode = Type.GetTypeCode(Nullable.GetUnderlyingType(descriptor.PropertyType) ?? descriptor.PropertyType);
                // A property is complex only if its type code is Object and its descriptor exposes
                // at least one child property; a string has TypeCode.String and never qualifies.
                bool isComplexObject = typeCode == TypeCode.Object && descriptor.GetChildProperties() is { Count: > 0 };
                // The collection test uses the declared property type, so a property declared as
                // object that holds a collection at runtime is not treated as one.
                bool isCollection = typeCode == TypeCode.Object && typeof(IEditableObjectCollection).IsAssignableFrom(descriptor.PropertyType);

                // Compound editor types resolve to a single-value editor;
                // a complex child object should not be forced down the group path for them.
                bool isCompoundEditorType = editorFactory.IsCompoundEditorType(descriptor);
                if (isCompoundEditorType)
                    isComplexObject = false;

                // Either the System.Runtime.Serialization or the MediaBrowser IgnoreDataMember
                // attribute marks the property as ignored.
                bool isIgnored = descriptor.Attributes.OfType<IgnoreDataMemberAttribute>().Any() || descriptor.Attributes.OfType<MediaBrowser.Model.Serialization.IgnoreDataMemberAttribute>().Any();

                // Example with default options: a browsable, writable int passes; a read-only one
                // passes only with IncludeReadOnly or when it is a compound editor type; a complex
                // object or collection needs IncludeChildObjects whether or not it is read-only;
                // an ignored property also needs IncludeIgnored.
                bool isAcceptable = descriptor.IsBrowsable || options.IncludeNonBrowsable;
                if (!isComplexObject && !isCollection)
                    isAcceptable = isAcceptable && (!descriptor.IsReadOnly || options.IncludeReadOnly || isCompoundEditorType);
                else
                    isAcceptable = isAcceptable && options.IncludeChildObjects;
                isAcceptable = isAcceptable && (!isIgnored || options.IncludeIgnored);

                if (isAcceptable)
                {
                    // Stays null when the collection is null or empty, and then no editor,
                    // condition or postback action is produced for this property.
                    EditorBase childEditor = null;
                    if (isCollection)
                    {
                        // Item groups are named colitem0, colitem1 and so on under this id;
                        // OptionValueManager builds and resolves the same colitem segments, so
                        // both must keep this naming.
                        string collectionEditorId = Emby.Web.GenericEdit.Common.EditorHelpers.BuildEditorId(parentId, descriptor.Name);
                        // A list snapshot lets the items be addressed by position.
                        var collectionItems = (descriptor.GetValue(editObject) as IEditableObjectCollection)?.ToList();

                        if (collectionItems?.Count > 0)
                        {
                            // Create a number of child groups
                            var childEditors = new List<EditorBase>();
                            for (var i = 0; i < collectionItems.Count; i++)
                            {
                                var collectionItem = collectionItems[i];
                                var childProperties = TypeDescriptor.GetProperties(collectionItem);
                                string childItemName = $"colitem{i}";
                                string childItemId = Emby.Web.GenericEdit.Common.EditorHelpers.BuildEditorId(collectionEditorId, childItemName);
                                // The recursion uses the item's own descriptors and the item id as
                                // parent, so nested editor ids are prefixed by the collection id
                                // and the colitem index; conditions and actions found inside go to
                                // the shared lists.
                                var childItemEditors = CreateEditors(collectionItem, childProperties,
                                    childItemId, options, editorFactory, conditions, postbackActions);
                                // The as-cast passes a null button to the factory for items that
                                // are not EditableObjectBase.
                                var childItemTitleButton = editorFactory.CreateEditorButtonItem(
                                    (collectionItem as EditableObjectBase)?.TitleButton,
                                    nameof(EditorGroup.TitleButton), childItemId);
                                // Each item group carries the item's title and description; the
                                // premium flag is copied only from EditableObjectBase items.
                                var childGroup = new EditorGroup(collectionItem.EditorTitle, childItemEditors.ToArray(),
                                    name: childItemName, parentId: collectionEditorId, titleButton: childItemTitleButton);
                                childGroup.Description = collectionItem.EditorDescription;
                                if (collectionItem is EditableObjectBase collEditObjBase)
                                    childGroup.FeatureRequiresPremiere = collEditObjBase.FeatureRequiresPremiere;

                                childEditors.Add(childGroup);
                            }

                            // Now create a parent group to contain the child groups.
                            childEditor = editorFactory.CreateEditorGroup(descriptor, parentId, options, childEditors, null);
                        }
                    }
                    else if (isComplexObject)
                    {
                        // Child editors of a complex property get ids under parentId plus the
                        // property name, while the group itself is created with the outer
                        // parentId.
                        string groupParentId = Emby.Web.GenericEdit.Common.EditorHelpers.BuildEditorId(parentId, descriptor.Name);

                        // A property whose declared type is an editable object
                        // is treated as a single object: recurse into the object's own properties, wrapped in one group.
                        object childObject = typeof(MediaBrowser.Model.GenericEdit.IEditableObject).IsAssignableFrom(descriptor.PropertyType)
                            ? descriptor.GetValue(editObject)
                            : null;

                        // If the value is null or the declared type is not IEditableObject, the
                        // else branch walks the descriptor's child properties instead.
                        var singleEditableObject = childObject as MediaBrowser.Model.GenericEdit.IEditableObject;
                        if (singleEditableObject != null)
                        {
                            // Here the descriptors come from the runtime instance rather than from
                            // the property descriptor.
                            var childProperties = TypeDescriptor.GetProperties(singleEditableObject);
                            var childEditors = CreateEditors(childObject, childProperties,
                                groupParentId, options, editorFactory, conditions, postbackActions);
                            childEditor = editorFactory.CreateEditorGroup(descriptor, parentId, options, childEditors, null);
                        }
                        else
                        {
                            var childEditors = CreateEditors(descriptor.GetValue(editObject), descriptor.GetChildProperties(),
                                groupParentId, options, editorFactory, conditions, postbackActions);
                            childEditor = editorFactory.CreateEditorGroup(descriptor, parentId, options, childEditors, null);
                        }
                    }
                    else
                    {
                        // Plain values, and compound editor types even when they have child
                        // properties, get one editor from the factory; a null result is skipped
                        // below.
                        childEditor = editorFactory.CreateEditor(descriptor, parentId, options);
                    }

                    if (childEditor != null)
                    {
                        // A property marked IsButtonFor that produced a button is attached to the
                        // named editor's extension buttons instead of standing alone, and a
                        // property marked IsDescriptionFor points the named editor at this
                        // editor's id. Only editors already in this level's list can be found, so
                        // the target property must come earlier in descriptor order; otherwise
                        // this editor is added normally.
                        var buttonForAttribute = descriptor.Attributes.OfType<IsButtonForAttribute>().FirstOrDefault();
                        var descriptionForAttribute = descriptor.Attributes.OfType<IsDescriptionForAttribute>().FirstOrDefault();
                        bool consumed = false;

                        if (buttonForAttribute != null && childEditor is EditorButtonItem buttonItem)
                        {
                            if (editors.FirstOrDefault(e => e.Name == buttonForAttribute.PropertyName) is { } targetEditor)
                            {
                                targetEditor.ExtensionButtons ??= new List<EditorButtonItem>();
                                targetEditor.ExtensionButtons.Add(buttonItem);
                                consumed = true;
                            }
                        }
                        else if (descriptionForAttribute != null)
                        {
                            if (editors.FirstOrDefault(e => e.Name == descriptionForAttribute.PropertyName) is { } target)
                            {
                                // The description editor itself is left out of the list; the
                                // target keeps only its id as DescriptionSourceId.
                                target.DescriptionSourceId = childEditor.Id;
                                consumed = true;
                            }
                        }

                        if (!consumed)
                            editors.Add(childEditor);

                        // Handle any extra attributes
                        var visibleConditions = descriptor.Attributes.OfType<PropertyConditionAttribute>().ToList();
                        // Conditions and actions are registered even for consumed editors, keyed
                        // to childEditor.Id.
                        foreach (var condition in visibleConditions)
                        {
							var editorCondition = new PropertyCondition();
                            editorCondition.AffectedPropertyId = childEditor.Id;
                            // Only Visible and Enabled attribute kinds are handled; any other
                            // PropertyConditionAttribute subclass aborts the whole build with
                            // ArgumentException.
                            if (condition is VisibleConditionAttribute)
                                editorCondition.ConditionType = PropertyConditionType.Visible;
                            else if (condition is EnabledConditionAttribute)
                                editorCondition.ConditionType = PropertyConditionType.Enabled;
                            else
                                throw new ArgumentException("Invalid PropertyConditionAttribute");

                            // The target id is built from this property's parentId, so the named
                            // target is taken as a sibling at the same nesting level.
                            editorCondition.TargetPropertyId = Emby.Web.GenericEdit.Common.EditorHelpers.BuildEditorId(parentId, condition.TargetProperty);
                            editorCondition.SimpleCondition = condition.SimpleCondition;
                            editorCondition.ValueCondition = condition.ValueCondition;
                            editorCondition.Value = condition.Value;
                            conditions.Add(editorCondition);
                        }

                        var autoPostBack = descriptor.Attributes.OfType<AutoPostBackAttribute>().ToList();
                        foreach (var action in autoPostBack)
                        {
                            var editorAction = new PostbackAction();
                            editorAction.TargetEditorId = childEditor.Id;
                            editorAction.PostbackCommandId = action.CommandId;
                            // The command parameter property is resolved against this property's
                            // parentId in the same way.
                            editorAction.CommandParameterPropertyId = Emby.Web.GenericEdit.Common.EditorHelpers.BuildEditorId(parentId, action.CommandParameterProperty);
                            postbackActions.Add(editorAction);
                        }
                    }
                }
            }

            // Group together any runs of consecutive button items
            var result = new List<EditorBase>();
            // Holds the run of consecutive buttons being gathered; null while the previous editor
            // was not a button.
            EditorButtonGroup groupItem = null;
            for (var index = 0; index < editors.Count; index++)
            {
                var item = editors[index];
                if (item.EditorType == EditorTypes.ButtonItem)
                {
                    if (groupItem == null)
                        groupItem = new EditorButtonGroup(new[] { item as EditorButtonItem }, name: item.Name + "_Group", parentId: item.ParentId);
                    else
                        groupItem.EditorItems.Add(item as EditorButtonItem);

                    // One button whose name starts with Bottom, in any case, moves the whole run
                    // to the bottom panel, e.g. Save followed by BottomReset.
                    if (item.Name.StartsWith("Bottom", StringComparison.OrdinalIgnoreCase))
                        groupItem.IsBottomPanel = true;
                }
                else
                {
                    // A non-button ends the current run, which is flushed before the non-button so
                    // that order is kept.
                    if (groupItem != null)
                    {
                        // Single button? Handle that specially.
                        if (groupItem.EditorItems.Count == 1)
                            result.Add(groupItem.EditorItems[0]);
                        else
                            result.Add(groupItem);

                        groupItem = null;
                    }

                    result.Add(item);
                }
            }
            // Flushes a run that reaches the end of the list with the same single-button rule; a
            // lone button is added unwrapped, so its group's IsBottomPanel setting is lost.
            if (groupItem != null)
            {
                // Single button? Handle that specially.
                if (groupItem.EditorItems.Count == 1)
                    result.Add(groupItem.EditorItems[0]);
                else
                    result.Add(groupItem);
            }
			
            return result;
        }
    }
}
