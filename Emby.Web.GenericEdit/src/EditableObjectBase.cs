using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Emby.Web.GenericEdit.Common;
using Emby.Web.GenericEdit.Editors;
using Emby.Web.GenericEdit.Elements;
using Emby.Web.GenericEdit.Factory;
using Emby.Web.GenericEdit.PropertyDiff;
using Emby.Web.GenericEdit.Validation;
using MediaBrowser.Model.GenericEdit;
using MediaBrowser.Model.Serialization;
using IEditableObject = MediaBrowser.Model.GenericEdit.IEditableObject;

namespace Emby.Web.GenericEdit
{
    /// <summary>
    /// There are various ways to construct an editor using this library.
    /// Use a builder to attach properties of any POCO to the <see cref="PropertyEditorFactory"/>. Please see <see cref="EditorBuilder"/>
    /// or implement <see cref="IEditableObject"/> to create editors directly, or derive from <see cref="EditableObjectBase"/> to assist you.
    /// Please see <see cref="MediaBrowser.Model.Plugins.IPluginConfigurationPage"/>
    /// for more information how to deliver your editors to emby.
    /// </summary>
    public abstract class EditableObjectBase : IEditableObject
    {
        /// <summary>
        /// Static, so every instance and derived type shares it. Each call to a deserialize helper
        /// below overwrites it with the serializer passed last.
        /// </summary>
        protected static IJsonSerializer JsonSerializer;
        
        /// <summary>
        /// Mandatory: A title for the editor.
        /// </summary>
        [Browsable(false)]
        public abstract string EditorTitle { get; }

        /// <summary>
        /// Optional: A more extensive desciption of the features in this editor.
        /// </summary>
        [Browsable(false)]
        public virtual string EditorDescription { get; }

        /// <summary>
        /// Optional: A Flag to determine if the feature this editor relates to requires premier (extended licensing).
        /// </summary>
        [Browsable(false)]
        public virtual bool FeatureRequiresPremiere { get; }

        /// <summary>
        /// An optional button that will be displayed next to the title, but below the description.
        /// </summary>
        [Browsable(false)]
        public virtual ButtonItem TitleButton { get; }

        /// <summary>
        /// This method transcodes this object to a container- and dto pattern which we can serialize.
        /// The <see cref="IEditObjectContainer.Object"></see> of the returned container will point to this object, and the <see cref="IEditObjectContainer.EditorRoot"></see> contains the definition of the editor.
        /// In this base class, we will call the <see cref="EditorBuilder"/> class. For a different pattern, override this method.
        /// </summary>
        public virtual IEditObjectContainer CreateEditContainer()
        {
            // A fresh instance supplies the defaults the builder compares against. The derived
            // type therefore needs a public parameterless constructor, or this throws.
            var defaultObject = System.Activator.CreateInstance(GetType());
            return EditorBuilder.BuildFromObject(this, defaultObject, EditorTitle, EditorDescription,
                FeatureRequiresPremiere, TitleButton, GetEditorBuildOptions());
        }

        /// <summary>
        /// This method transcodes this object to a container- and dto pattern which we can serialize.
        /// The <see cref="IEditObjectContainer.Object"></see> of the returned container will point to this object, and the <see cref="IEditObjectContainer.EditorRoot"></see> contains the definition of the editor.
        /// In this base class, we will call the <see cref="EditorBuilder"/> class. For a different pattern, override this method.
        /// </summary>
        public virtual IEditObjectContainer CreateEditContainer(object defaultObject)
        {
            return EditorBuilder.BuildFromObject(this, defaultObject, EditorTitle, EditorDescription,
                FeatureRequiresPremiere, TitleButton, GetEditorBuildOptions());
        }

        /// <summary>
        /// Helper to deserialize from Emby JSON serializer compliant JSON string, which uses [DataContract] semantics.
        /// </summary>
        /// <param name="jsonString"></param>
        /// <param name="serializer"></param>
        public virtual IEditableObject DeserializeFromJsonString(string jsonString, IJsonSerializer serializer)
        {
            // The JSON is read into the runtime type of this instance, not into the base type. A
            // new object is returned, and this instance is left unchanged.
            JsonSerializer = serializer;
            return serializer.DeserializeFromString(jsonString, this.GetType()) as EditableObjectBase;
        }

        /// <summary>
        /// Helper to deserialize from Emby JSON serializer compliant JSON string, which uses [DataContract] semantics.
        /// The stream should position to the start of the JSON data.
        /// </summary>
        /// <param name="jsonStream"></param>
        /// <param name="serializer"></param>
        public virtual IEditableObject DeserializeFromJsonStream(Stream jsonStream, IJsonSerializer serializer)
        {
            JsonSerializer = serializer;
            return serializer.DeserializeFromStream(jsonStream, this.GetType()) as EditableObjectBase;
        }

        /// <summary>
        /// Creates a new object of the same type as the current instance,
        /// detects changes by property and produces a list of PropertyChangeInfo objects.
        /// </summary>
        public List<PropertyChangeInfo> GetChangesFromDefault()
        {
            // GetChangesFromDefault passes no build options, so the detector applies its own
            // default, which includes child objects.
            var defaultObject = System.Activator.CreateInstance(GetType());
            return PropertyChangeDetector.DetectObjectPropertyChanges(defaultObject, this);
        }

        /// <summary>
        /// Throws only when at least one error was collected. The exception message then lists
        /// every error, one per line.
        /// </summary>
        public void ValidateOrThrow()
        {
            var result = Validate();
            if (result.HasErrors)
                throw new ValidationException(result);
        }

        /// <summary>
        /// Creates a root validation context and validates the object.
        /// </summary>
        /// <returns>The result holding all validation errors.</returns>
        public ValidationResult Validate()
        {
            // Building the context creates a full edit container, so validation runs against the
            // editor definition. An override of CreateEditContainer must return an
            // EditObjectContainer, or the context constructor throws.
            var ctx = new ValidationContext(this);
            Validate(ctx);
            return ctx.GetResult();
        }

        protected virtual EditorBuildOptions GetEditorBuildOptions()
        {
            // Child objects are included so that child editor groups exist, which
            // ValidateChildGroup needs.
            return new EditorBuildOptions {IncludeChildObjects = true};
        }

        /// <summary>
        /// Derived classes can override this message to add their own validation based on the current value(s).
        /// If your child object is an <see cref="EditableObjectBase"/> itself, you can call <see cref="ValidateChildGroup"/> to validate it.
        /// </summary>
        /// <param name="context"></param>
        protected internal virtual void Validate(ValidationContext context)
        {
        }

        /// <summary>
        /// Throws InvalidOperationException if the property is missing, is not an
        /// EditableObjectBase, is null, or has no editor group. The child writes into the same
        /// error list as this context.
        /// </summary>
        protected internal virtual void ValidateChildGroup(ValidationContext context, string propertyName)
        {
            var childContext = context.CreateChildContext(propertyName);
            ((EditableObjectBase) childContext.CurrentObject).Validate(childContext);
        }
    }
}
