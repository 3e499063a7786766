/*
 * Defines small option classes and checks the generic editing layer on them: how an object becomes
 * an edit container with an editor tree and visibility conditions, how posted JSON becomes a new
 * object whose validation errors map to editor ids, and how changed values are exported as path
 * and value pairs and applied to another object. Nested groups get ids prefixed with the property
 * name, and collection items get a part based on their index, as in Sources.colitem0.Name.
 */
using System;
using System.Linq;
using Emby.Web.GenericEdit;
using Emby.Web.GenericEdit.Common;
using Emby.Web.GenericEdit.Conditions;
using Emby.Web.GenericEdit.Editors;
using Emby.Web.GenericEdit.OptionValues;
using Emby.Web.GenericEdit.Validation;
using MediaBrowser.Model.Attributes;
using Xunit;

namespace Tests.EmbyWebGenericEdit
{
    public enum StreamQuality { Low, High }

    public class StreamOptions : EditableOptionsBase
    {
        public override string EditorTitle => "Streaming";

        public bool EnableLimit { get; set; }

        /// <summary>
        /// Visible only while EnableLimit is true; the 1 to 100 range becomes the numeric editor's
        /// bounds, and the default of 10 keeps it out of the exported values unless changed.
        /// </summary>
        [VisibleCondition(nameof(EnableLimit), SimpleCondition.IsTrue)]
        [MinValue(1), MaxValue(100)]
        public int Limit { get; set; } = 10;

        public StreamQuality Quality { get; set; } = StreamQuality.High;

        public bool? Subtitles { get; set; }

        /// <summary>
        /// A nested options object becomes an editor group, so its ids carry the Paths prefix.
        /// </summary>
        public StreamPaths Paths { get; set; } = new StreamPaths();

        /// <summary>
        /// Starts with one item, which is why colitem0 exists in a new instance and colitem5 does
        /// not.
        /// </summary>
        public EditableObjectCollection Sources { get; set; } = new EditableObjectCollection { new StreamSource { Name = "a" } };

        /// <summary>
        /// Fails only when the limit is enabled and above 50, stricter than the 100 maximum;
        /// ValidateChildGroup runs the Paths object's own check so its error is reported under
        /// Paths.Custom.
        /// </summary>
        protected override void Validate(ValidationContext context)
        {
            if (EnableLimit && Limit > 50)
                context.AddValidationError(nameof(Limit), "too high");
            ValidateChildGroup(context, nameof(Paths));
        }
    }

    public class StreamPaths : EditableOptionsBase
    {
        public override string EditorTitle => "Paths";

        public bool UseCustom { get; set; }

        [VisibleCondition(nameof(UseCustom))]
        public string Custom { get; set; }

        /// <summary>
        /// Custom is required only while UseCustom is set; the error names Custom, which the parent
        /// maps to Paths.Custom.
        /// </summary>
        protected override void Validate(ValidationContext context)
        {
            if (UseCustom && string.IsNullOrEmpty(Custom))
                context.AddValidationError(nameof(Custom), "required");
        }
    }

    public class StreamSource : EditableOptionsBase
    {
        public override string EditorTitle => "Source";

        public string Name { get; set; }
    }

    public class EditableOptionsTests
    {
        [Fact]
        public void EditContainerHoldsTheObjectItsDefaultsAndTheEditorTree()
        {
            var options = new StreamOptions { Limit = 20 };
            var container = (EditObjectContainer)options.CreateEditContainer();

            Assert.Same(options, container.Object);
            // DefaultObject is a separate new instance, so it shows the declared 10 and not the 20
            // set on the edited object.
            Assert.Equal(10, ((StreamOptions)container.DefaultObject).Limit);
            Assert.Equal("StreamOptions", container.TypeName);
            var root = container.EditorRoot;
            Assert.Equal("Streaming", root.DisplayName);
            // The editors appear in the order the properties are declared.
            Assert.Equal(new[] { "EnableLimit", "Limit", "Quality", "Subtitles", "Paths", "Sources" }, root.EditorItems.Select(e => e.Id));

            var limit = Assert.IsType<EditorNumeric>(root.EditorItems[1]);
            // The bounds come from MinValue and MaxValue as long values; empty is not allowed for
            // this non-nullable int.
            Assert.Equal((1L, 100L, false), (limit.MinValue.Value, limit.MaxValue.Value, limit.AllowEmpty));

            var quality = Assert.IsType<EditorSelectSingle>(root.EditorItems[2]);
            Assert.False(quality.AllowEmpty);
            // A non-nullable enum gives no empty choice, just one option per enum name.
            Assert.Equal(new[] { "Low", "High" }, quality.SelectOptions.Select(o => o.Value));

            var subtitles = Assert.IsType<EditorSelectSingle>(root.EditorItems[3]);
            // A nullable bool gives an empty choice first, then true and false, shown as Yes and
            // No.
            Assert.Equal(new[] { "", "true", "false" }, subtitles.SelectOptions.Select(o => o.Value));
            Assert.Equal(new[] { "Yes", "No" }, subtitles.SelectOptions.Skip(1).Select(o => o.Name));

            var paths = Assert.IsType<EditorGroup>(root.EditorItems[4]);
            Assert.Equal(new[] { "Paths.UseCustom", "Paths.Custom" }, paths.EditorItems.Select(e => e.Id));

            var item = Assert.IsType<EditorGroup>(Assert.IsType<EditorGroup>(root.EditorItems[5]).EditorItems.Single());
            Assert.Equal(("Sources.colitem0", "Source"), (item.Id, item.DisplayName));
            Assert.Equal("Sources.colitem0.Name", item.EditorItems.Single().Id);

            // Each VisibleCondition becomes one condition on the root, including the one from the
            // nested Paths object with both ids prefixed; the condition on Custom, given no
            // condition type, still comes out as IsTrue.
            Assert.Equal(new[] { ("Limit", "EnableLimit"), ("Paths.Custom", "Paths.UseCustom") },
                root.PropertyConditions.Select(c => (c.AffectedPropertyId, c.TargetPropertyId)));
            Assert.All(root.PropertyConditions, c => Assert.Equal((PropertyConditionType.Visible, SimpleCondition.IsTrue), (c.ConditionType, c.SimpleCondition.Value)));
        }

        [Fact]
        public void PostedJsonBecomesANewObjectWhoseValidationNamesTheFailingEditors()
        {
            var current = new StreamOptions();
            // Deserializing returns a new object and leaves the object it was called on unchanged.
            var posted = (StreamOptions)current.DeserializeFromJsonString(
                "{\"EnableLimit\":true,\"Limit\":75,\"Quality\":\"Low\",\"Subtitles\":false,\"Paths\":{\"UseCustom\":true}}",
                new MediaBrowser.ServerCore.JsonSerializer());

            Assert.NotSame(current, posted);
            Assert.Equal((true, 75, StreamQuality.Low, (bool?)false), (posted.EnableLimit, posted.Limit, posted.Quality, posted.Subtitles));
            Assert.Equal(10, current.Limit);

            var result = posted.Validate();
            // Each error carries the full editor id, the editor type and the posted value as text;
            // Custom was never posted, so its value is null.
            Assert.Equal(new[] { ("Limit", EditorTypes.Numeric, "75"), ("Paths.Custom", EditorTypes.Text, (string)null) },
                result.ErrorList.Select(e => (e.EditorId, e.EditorType.Value, e.StringValue)));
            var ex = Assert.Throws<ValidationException>(posted.ValidateOrThrow);
            // The message lists each error as the short property name, a colon and the text, each
            // ending in a newline.
            Assert.Equal("Limit: too high" + Environment.NewLine + "Custom: required" + Environment.NewLine, ex.Message);

            // 50 is accepted, because the check only rejects values above 50.
            posted.Limit = 50;
            posted.Paths.Custom = "/x";
            Assert.False(posted.Validate().HasErrors);
        }

        [Fact]
        public void AnErrorForAPropertyWithoutEditorThrows()
        {
            var ctxOptions = new BadValidation();
            // The error names a property that has no editor, so Validate cannot map it to an
            // editor and throws.
            Assert.Throws<InvalidOperationException>(() => ctxOptions.Validate());
        }

        public class BadValidation : StreamSource
        {
            protected override void Validate(ValidationContext context) => context.AddValidationError("Missing", "x");
        }

        [Fact]
        public void OptionValuesHoldOnlyChangedSettingsAndApplyBackByPath()
        {
            var edited = new StreamOptions { Limit = 42, Quality = StreamQuality.Low, Subtitles = true };
            edited.Paths.Custom = "/media";
            ((StreamSource)edited.Sources[0]).Name = "b";

            // Only values that differ from a new instance are exported, so EnableLimit and
            // Paths.UseCustom, still false, are absent.
            var values = edited.GetOptionValues();
            Assert.Equal(new[] { "Limit=42", "Quality=Low", "Subtitles=true", "Paths.Custom=/media", "Sources.colitem0.Name=b" },
                values.Select(v => v.PropertyPath + "=" + v.Value));

            var target = new StreamOptions();
            // Only colitem0 exists in a new instance and no property is named Limit2, so both
            // values come back unapplied, in input order.
            values.Add(new PropertyOptionValue { PropertyPath = "Sources.colitem5.Name", Value = "z" });
            values.Add(new PropertyOptionValue { PropertyPath = "Limit2", Value = "1" });
            var unmatched = target.ApplyOptionValues(values);

            Assert.Equal(new[] { "Sources.colitem5.Name", "Limit2" }, unmatched.Select(v => v.PropertyPath));
            Assert.Equal((42, StreamQuality.Low, (bool?)true, "/media", "b"),
                (target.Limit, target.Quality, target.Subtitles, target.Paths.Custom, ((StreamSource)target.Sources[0]).Name));
            // Comparing the target against the edited object yields nothing, so every exported
            // value was applied.
            Assert.Empty(target.GetOptionValues(edited));
        }
    }
}
